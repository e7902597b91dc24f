/*
 * Draws a 205×205 bitmap of a round chart cut into one to eight lettered slices around a centre
 * circle labelled "All Over", with one slice or the whole highlighted. Both public Render
 * overloads call the private Render: one passes a mouse point and reports back which part it hit,
 * the other draws a part chosen by the caller. The private Render turns the point into a clockwise
 * angle with GetSelectAngle, tests each slice with CheckAngel and places each slice's label with
 * GetStrPoint. Parts are numbered 1 for the whole and 2 onward for the slices. Every call shares
 * the static font, brushes and pens below.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Microsoft.Win32;

namespace Epos.DAL.Biz
{
    public static class PieChart
    {
        /// <summary>
        /// Slice labels in drawing order, so splitNum can be at most 8; slice i is labelled
        /// PartName[i].
        /// </summary>
        private static readonly string[] PartName = new[] { "A", "B", "C", "D", "E", "F", "G", "H" };
        private static readonly Font F = new Font("Arial", (float)9);
        /// <summary>
        /// Sb0 (grey) fills the selected slice, and the centre when the whole is selected; Sb1
        /// (dark) fills unselected slices and the one-part circle; Sb2 (light) fills the centre
        /// when a slice is selected; Sb3 (orange) draws all text.
        /// </summary>
        private static readonly SolidBrush Sb0 = new SolidBrush(Color.FromArgb(142, 142, 142));
        private static readonly SolidBrush Sb1 = new SolidBrush(Color.FromArgb(40, 37, 44));
        private static readonly SolidBrush Sb2 = new SolidBrush(Color.FromArgb(222, 222, 220));
        private static readonly SolidBrush Sb3 = new SolidBrush(Color.FromArgb(243, 159, 20));
        /// <summary>
        /// The outer arc of each slice is drawn in P0 or P1 to match its fill, after P3 outlines
        /// the slice.
        /// </summary>
        private static readonly Pen P0 = new Pen(Color.FromArgb(142, 142, 142));
        private static readonly Pen P1 = new Pen(Color.FromArgb(40, 37, 44));
        private static readonly Pen P3 = new Pen(Color.FromArgb(243, 159, 20));

        /// <summary>
        /// 获取当前鼠标位置角度，并重绘
        /// </summary>
        /// <param name="splitNum">切割块数</param>
        /// <param name="x">鼠标位置X</param>
        /// <param name="y">鼠标位置Y</param>
        /// <param name="existSelectPart">已经存在的选项，有才传递</param>
        /// <param name="selectPart">当前选项，1为全部，x为第几块</param>
        /// <param name="partTNum">各部分Topping数量，第一个为全部数量，后面的排序为正常部分，若为0则不显示数量</param>
        /// <returns></returns>
        private static Image Render(int splitNum, int x, int y, int existSelectPart, ref int selectPart, IList<int> partTNum)
        {
            //角度算法：Math.Atan 返回的是弧度,注意在传到系统函数画图时转换为度数。
            selectPart = existSelectPart == 0 ? 1 : existSelectPart;       //默认选择全部
            // The pie is drawn in the 200×200 square at the origin, so its centre is (100,100) and
            // its radius 100; the returned bitmap is not disposed here and belongs to the caller.
            var b = new Bitmap(205, 205);
            using (var g = Graphics.FromImage(b))
            {
                // GDI+ measures angles clockwise from 3 o'clock, so -90 starts the first slice at
                // 12 o'clock and the slices follow clockwise.
                float drawAngle = -90;              //初始角度，-90为钟表12点位置
                // Stays 0 when no point is given or the point misses the ring; CheckAngel compares
                // strictly, so 0 matches no slice and only existSelectPart can pick one.
                float selectAngle = 0;              //计算出的角度，否则全为全选。0还有全选部分
                // A single part is drawn as one dark circle with no ring and no hit test, and
                // selectPart keeps the value set above.
                if (splitNum == 1)
                {
                    g.FillEllipse(Sb1, 0, 0, 200, 200);
                    if (partTNum[0] != 0)
                        g.DrawString("All Over " + partTNum[0], F, Sb3, 70, 90);
                }
                else
                {
                    if (x != 0 || y != 0)
                    {
                        // A distance above 100 is outside the pie and one below 40 is inside the
                        // centre circle (80 wide at 60,60); both select the whole, part 1.
                        // Example: (100,130) is 30 from the centre, so the whole is chosen.
                        if (Math.Pow((x - 100) * (x - 100) + (y - 100) * (y - 100), 0.5) > 100 ||
                            Math.Pow((x - 100) * (x - 100) + (y - 100) * (y - 100), 0.5) < 40) //大于半径或小于空区则是全选
                            selectPart = 1;
                        else
                        {
                            selectAngle = GetSelectAngle(x, y);
                        }
                    }

                    for (var i = 0; i < splitNum; i++)          //画每个分区
                    {
                        // Integer division: 360/7 is 51, so with seven parts the first three get
                        // 52 and the total is 3×52 + 4×51 = 360; the other counts from 2 to 8
                        // divide 360 evenly.
                        var byDrawAngle = Convert.ToSingle(360 / splitNum);
                        if (splitNum == 7 && i < 3)     //3,5,7部分
                            byDrawAngle++;
                        // Slice i is part i+2 because 1 is the whole; a preset part is highlighted
                        // even with no point. The public overloads never pass both a preset part
                        // and a point.
                        if (existSelectPart == i + 2 || CheckAngel(selectAngle, drawAngle, byDrawAngle))
                        {
                            selectPart = i + 2;
                            g.FillPie(Sb0, 0f, 0f, 200, 200, drawAngle, byDrawAngle);
                            g.DrawPie(P3, 0f, 0f, 200, 200, drawAngle, byDrawAngle);
                            g.DrawArc(P0, 0, 0, 200, 200, drawAngle, byDrawAngle);
                        }
                        else
                        {
                            g.FillPie(Sb1, 0f, 0f, 200, 200, drawAngle, byDrawAngle);
                            g.DrawPie(P3, 0f, 0f, 200, 200, drawAngle, byDrawAngle);
                            g.DrawArc(P1, 0, 0, 200, 200, drawAngle, byDrawAngle);
                        }
                        //在各分区画类型
                        var point = GetStrPoint(drawAngle, byDrawAngle);
                        if (point.X != 0 && point.Y != 0)
                        {
                            // partTNum needs splitNum+1 entries: index 0 counts the whole and
                            // index i+1 this slice; a zero count shows only the letter.
                            if (partTNum[i + 1] != 0)
                                g.DrawString(PartName[i] + " " + partTNum[i + 1], F, Sb3, point);
                            else
                                g.DrawString(PartName[i], F, Sb3, point);
                        }
                        // Each slice starts where the previous one ended, so a start angle stays
                        // negative until the slices pass 12 o'clock.
                        drawAngle += byDrawAngle;
                    }
                    //画中间选择部分
                    g.FillEllipse(selectPart == 1 ? Sb0 : Sb2, 60, 60, 80, 80);
                    if (partTNum[0] == 0)
                        g.DrawString("All Over ", F, Sb3, 70, 90);
                    else
                        g.DrawString("All Over " + partTNum[0], F, Sb3, 70, 90);
                }
            }
            return b;
        }

        /// <summary>
        /// 获取鼠标当前位置角度，不在这里算的话每次重绘都需要重新计算
        /// </summary>
        private static float GetSelectAngle(int x, int y)
        {
            // Turns a bitmap point into degrees clockwise from 3 o'clock around (100,100), the
            // sense GDI+ uses for the slices; screen y grows downward, hence 100 - y. Example:
            // (150,150) gives atan(-50/50) = -45, which the next step negates to 45, lower right.
            float selectAngle = 0;
            if (x != 100 && y != 100)
            {
                //以原点为中心的坐标系需要进行转换，与窗体的坐标系情况不一样。
                selectAngle = Convert.ToSingle(Math.Atan(Convert.ToDouble(100 - y) / Convert.ToDouble(x - 100)) / Math.PI * 180);
                if (x > 100 && y > 100) //第一篇面使用AngleClock计算负角度
                    selectAngle = selectAngle * -1;
                // Example: (150,50) gives atan(50/50) = 45, and 360 - 45 = 315, upper right.
                if (x > 100 && y < 100)        //第四篇面使用360-AngleClock = AngleReGlaze
                    selectAngle = 360 - selectAngle;
                // Example: (50,50) gives atan(50/-50) = -45, and 180 + 45 = 225, upper left.
                if (x < 100 && y < 100)        //第三篇面：使用180-AngleTemp表示
                    selectAngle = 180 - selectAngle;
                // Example: (50,150) gives atan(-50/-50) = 45, and 180 - 45 = 135, lower left.
                if (x < 100 && y > 100)        //第二篇面：使用180-AngleTemp表示，前者为负数
                    selectAngle = 180 - selectAngle;
            }
            else if (x == 100 && y != 100)
            {
                selectAngle = y > 100 ? 270 : 90;
            }
            else if (x != 100 && y == 100)
            {
                selectAngle = x > 100 ? 0 : 360;
            }
            return selectAngle;
        }

        /// <summary>
        /// 获取当前鼠标位置角度，并重绘
        /// </summary>
        /// <param name="splitNum">切割块数</param>
        /// <param name="x">鼠标位置X</param>
        /// <param name="y">鼠标位置Y</param>
        /// <param name="selectPart">当前选项，1为全部，x为第几块，需要确定是否缓存外</param>
        /// <param name="partTNum"></param>
        /// <returns></returns>
        public static Image Render(int splitNum, int x, int y, ref int selectPart, int[] partTNum)
        {
            // Mouse-driven: there is no preset part, so the value returned in selectPart comes
            // only from the point, and its incoming value is ignored.
            return Render(splitNum, x, y, 0, ref selectPart, partTNum);
        }

        /// <summary>
        /// 获取当前计算后的角度，为了是给canbase使用的
        /// </summary>
        /// <param name="splitNum">切割块数</param>
        /// <param name="selectPart">当前选项，0为全部，x为第几块</param>
        /// <param name="partTNum">各部分Topping数量，第一个为全部数量，后面的排序为正常部分，若为0则不显示数量</param>
        /// <returns></returns>
        public static Image Render(int splitNum, int selectPart, int[] partTNum)
        {
            var sp = 0;
            // No point is given, so only selectPart picks the slice; 0 and 1 both highlight the
            // whole, and the part worked out into sp is discarded.
            return Render(splitNum, 0, 0, selectPart, ref sp, partTNum);
        }

        /// <summary>
        /// 检查是否当前块，true则选择
        /// </summary>
        /// <param name="selectAngle"></param>
        /// <param name="totalAngle"></param>
        /// <param name="curAngle"></param>
        /// <returns></returns>
        private static bool CheckAngel(float selectAngle, float totalAngle, float curAngle)
        {
            var result = false;
            // selectAngle runs from 0 to 360 but slice starts run from -90, so negative ranges are
            // shifted by 360 before they are compared.
            if (totalAngle >= 0)
            {
                if (selectAngle > totalAngle && selectAngle < totalAngle + curAngle)
                {
                    result = true;
                }
            }
            else if (totalAngle < 0)
            {
                if (totalAngle + curAngle < 0)
                {
                    // Example with eight parts: the first slice, -90 to -45, is tested as 270 to
                    // 315.
                    if (selectAngle > (totalAngle + 360) && selectAngle < totalAngle + curAngle + 360)
                        result = true;
                }
                else
                {
                    // A slice that crosses 3 o'clock is split into two ranges. Example with two
                    // parts: -90 to 90 matches (270,360) or (0,90).
                    if ((selectAngle > totalAngle + 360 && selectAngle < 360) ||
                        (selectAngle > 0 && selectAngle < totalAngle + curAngle))
                        result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// 获取字符串绘制点，暂时写死半径p算法：p^2 = 75^2 * cos(angle)^2 + 75^2 * sin(angle)^2
        /// </summary>
        /// <param name="totalAngle">起始角度</param>
        /// <param name="curAngle">绘制角度</param>
        /// <returns></returns>
        private static Point GetStrPoint(float totalAngle, float curAngle)
        {
            // The label goes at the slice's middle angle, 75 out from (90,90) rather than from the
            // centre, and the point is the text's top-left corner. Example: the slice -90 to -45
            // has its middle at -67.5, shifted to 292.5, which gives (90+29, 90-69) = (119,21).
            var result = new Point(0, 0);
            //绘制点的目标绘制角度 = （起始角度+起始角度+绘制角度） /2
            var xx = (totalAngle + totalAngle + curAngle) / 2;
            if (xx < 0)
                xx += 360;

            result.X = 90 + (Convert.ToInt32(75 * Math.Cos((xx / 180) * Math.PI)));
            result.Y = 90 + (Convert.ToInt32(75 * Math.Sin((xx / 180) * Math.PI)));
            return result;
        }
    }
}
