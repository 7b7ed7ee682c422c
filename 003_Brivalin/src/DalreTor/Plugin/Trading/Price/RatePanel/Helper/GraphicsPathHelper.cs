/*
 * Paints custom price-panel buttons and labels onto a supplied Graphics, using the settings held
 * in a ButtonParas. DrawRoundButton and DrawRectButton each draw an outer border whose color
 * depends on ButtonStyle, an optional dashed focus outline and a background fill inset 2 px, and
 * then the text. The round version outlines with GetRoundRectangle paths and, for point buttons,
 * hands off to DrawPoint, which lays out a large first price part, a smaller second part and a
 * direction triangle. DrawRectLabel fills a box and writes a caption, splitting currency pairs in
 * two, and DrawText writes text only. The public methods catch any exception and print its message
 * to the console.
 */
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.Models;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.Helper
{
    public class GraphicsPathHelper
    {
        #region --绘制圆角按钮--
        /// <summary>
        /// 绘制圆角按钮
        /// </summary>
        /// <param name="g"></param>
        /// <param name="btnParas"></param>
        public static void DrawRoundButton(Graphics g, ButtonParas btnParas)
        {
            // Any exception is printed and swallowed. Drawing stops where it failed, and the
            // SmoothingMode reset at the end is skipped.
            try
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;

                Rectangle outerRectangle = btnParas.Rectangle;
                SolidBrush outerColorBrush = new SolidBrush(btnParas.OuterBorderColor);
                // The border brush starts as OuterBorderColor. Focus, mouse-over and both together
                // replace it with fixed HTML colors, and both together uses the mouse-over color.
                Brush outerBrush = outerColorBrush;

                if (btnParas.ButtonStyle == ButtonStyle.ButtonFocuse)
                {
                    outerBrush = new SolidBrush(ColorTranslator.FromHtml("#338FCC"));
                }
                else if (btnParas.ButtonStyle == ButtonStyle.ButtonMouseOver)
                {
                    outerBrush = new SolidBrush(ColorTranslator.FromHtml("#C6A300"));
                }
                else if (btnParas.ButtonStyle == ButtonStyle.ButtonFocuseAndMouseOver)
                {
                    outerBrush = new SolidBrush(ColorTranslator.FromHtml("#C6A300"));
                }

                // The outer border follows the full rectangle, with corners of radius 2.
                g.DrawPath(new Pen(outerBrush), GetRoundRectangle(outerRectangle, 2));

                // The fill and focus outline are inset by 2 per side and the middle border by 1: a
                // 100x30 rectangle at (0,0) gives inner (2,2,96,26) and middle (1,1,98,28).
                Rectangle innerRectangle = new Rectangle(
                btnParas.Rectangle.X + 2,
                btnParas.Rectangle.Y + 2,
                btnParas.Rectangle.Width - 4,
                btnParas.Rectangle.Height - 4);

                Rectangle middleRectangle = new Rectangle(
                btnParas.Rectangle.X + 1,
                btnParas.Rectangle.Y + 1,
                btnParas.Rectangle.Width - 2,
                btnParas.Rectangle.Height - 2);

                // A thin inner border of width 0.5 with radius 1 sits between the outer border and
                // the fill.
                g.DrawPath(new Pen(new SolidBrush(btnParas.InnerBorderColor), 0.5f), GetRoundRectangle(middleRectangle, 1));

                Pen dashedLinePen = new Pen(btnParas.DashedLineColor, 0.5f);
                dashedLinePen.DashStyle = DashStyle.Dash;
                // The dashed outline is drawn only for the two focus styles, so plain mouse-over
                // draws none.
                if (btnParas.ButtonStyle == ButtonStyle.ButtonFocuse || btnParas.ButtonStyle == ButtonStyle.ButtonFocuseAndMouseOver)
                    g.DrawRectangle(dashedLinePen, innerRectangle);

                g.FillRectangle(new SolidBrush(btnParas.BackColor), innerRectangle);

                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;

                // Point buttons get the split price layout. Older buttons scale the font to 30% of
                // the smaller side, so Width 80 and Height 40 give size 12. All others use
                // btnParas.Font as given.
                if (btnParas.ButtonType == ButtonType.Point)
                {
                    DrawPoint(btnParas, g, sf);
                }
                else if (btnParas.ButtonType == ButtonType.Older)
                {
                    float fontSize = btnParas.Height > btnParas.Width ? btnParas.Width : btnParas.Height;
                    g.DrawString(btnParas.Text, new Font(btnParas.Font.FontFamily, fontSize*0.3f, btnParas.Font.Style), new SolidBrush(btnParas.ForeColor), innerRectangle, sf);
                }
                else
                {
                    g.DrawString(btnParas.Text, btnParas.Font, new SolidBrush(btnParas.ForeColor), innerRectangle, sf);
                }

                dashedLinePen.Dispose();
                outerBrush.Dispose();

                // Restores default smoothing so later drawing on the same Graphics is not
                // antialiased.
                g.SmoothingMode = SmoothingMode.Default;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Any PointType other than Bid or Ask draws no price, leaving just the border and
        /// background.
        /// </summary>
        private static void DrawPoint(ButtonParas btnParas, Graphics g, StringFormat sf)
        {
            switch (btnParas.PointType)
            {
                case PointType.Bid:
                    DrawBidPoint(btnParas, g, sf);
                    break;
                case PointType.Ask:
                    DrawAskPoint(btnParas, g, sf);
                    break;
                default:
                    break;
            }
        }
        #region --绘制Bid点价--
        /// <summary>
        /// 绘制Bid点价
        /// </summary>
        /// <param name="btnParas"></param>
        /// <param name="g"></param>
        /// <param name="sf"></param>
        private static void DrawBidPoint(ButtonParas btnParas, Graphics g, StringFormat sf)
        {
            // Layout for X=Y=0, Width 100, Height 40: triangle box (10,20) 15x20, first part
            // (15,0) 70x40, second part (75,20) 20x20. The second part starts 10 px before the
            // first part's right edge, in its lower half. The first part is centered green bold at
            // 40% of its smaller side (16), and the second at 60% of its smaller side (12).
            Rectangle rect = new Rectangle(new Point(btnParas.X + 10, btnParas.Y + btnParas.Height / 2), new Size(btnParas.Width * 3 / 20, btnParas.Height / 2));
            Rectangle point1Rect = new Rectangle(new Point(btnParas.X + rect.Width, btnParas.Y), new Size(btnParas.Width * 7 / 10, btnParas.Height));
            Rectangle point2Rect = new Rectangle(new Point(point1Rect.X + point1Rect.Width - 10, point1Rect.Y + point1Rect.Height / 2), new Size(btnParas.Width * 2 / 10, btnParas.Height / 2));
            DrawTriangle(g, rect, PriceChangeType.Down);
            //--绘制点价第一部分
            float fontSize = point1Rect.Height > point1Rect.Width ? point1Rect.Width : point1Rect.Height;
            g.DrawString(btnParas.Point1, new Font(btnParas.Font.FontFamily, fontSize * 0.4f, FontStyle.Bold), new SolidBrush(Color.Green), point1Rect, sf);
            //--绘制点价第二部分
            fontSize = point2Rect.Height > point2Rect.Width ? point2Rect.Width : point2Rect.Height;
            // Switching the shared StringFormat to Near puts the second part at the top-left of
            // its box. DrawRoundButton makes a fresh StringFormat per call and does not use it
            // after DrawPoint returns.
            sf.LineAlignment = StringAlignment.Near;
            sf.Alignment = StringAlignment.Near;
            g.DrawString(btnParas.Point2, new Font(btnParas.Font.FontFamily, fontSize * 0.6f, FontStyle.Bold), new SolidBrush(Color.Green), point2Rect, sf);
        }
        #endregion

        #region --绘制Ask点价--
        /// <summary>
        /// 绘制Ask点价
        /// </summary>
        /// <param name="btnParas"></param>
        /// <param name="g"></param>
        /// <param name="sf"></param>
        private static void DrawAskPoint(ButtonParas btnParas, Graphics g, StringFormat sf)
        {
            // Mirror of the Bid layout with the first part at the left edge: for X=Y=0, Width 100,
            // Height 40 this gives first part (0,0) 70x40, second part (60,20) 20x20 and triangle
            // box (75,20) 15x20. All text is red.
            Rectangle point1Rect = new Rectangle(btnParas.Rectangle.Location, new Size(btnParas.Width * 7 / 10, btnParas.Height));
            Rectangle point2Rect = new Rectangle(new Point(point1Rect.X + point1Rect.Width - 10, point1Rect.Y + point1Rect.Height / 2), new Size(btnParas.Width * 2 / 10, btnParas.Height / 2));
            Rectangle rect = new Rectangle(new Point(point2Rect.X + point2Rect.Width - 5, btnParas.Y + btnParas.Height / 2), new Size(btnParas.Width * 3 / 20, btnParas.Height / 2));
            //--绘制点价第一部分
            float fontSize = point1Rect.Height > point1Rect.Width ? point1Rect.Width : point1Rect.Height;
            g.DrawString(btnParas.Point1, new Font(btnParas.Font.FontFamily, fontSize * 0.4f, FontStyle.Bold), new SolidBrush(Color.Red), point1Rect, sf);
            //--绘制点价第二部分
            fontSize = point2Rect.Height > point2Rect.Width ? point2Rect.Width : point2Rect.Height;
            sf.LineAlignment = StringAlignment.Near;
            sf.Alignment = StringAlignment.Near;
            g.DrawString(btnParas.Point2, new Font(btnParas.Font.FontFamily, fontSize * 0.6f, FontStyle.Bold), new SolidBrush(Color.Red), point2Rect, sf);

            // The Up triangle is filled after the text, so where its box overlaps the second part
            // (x 75 to 80 in the example) it paints over it.
            rect = DrawTriangle(g, rect, PriceChangeType.Up);

        }
        #endregion

        #region --绘制三角形--
        /// <summary>
        /// 绘制三角形
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect">包含矩形</param>
        /// <param name="tType">三角形类型</param>
        private static Rectangle DrawTriangle(Graphics g, Rectangle rect, PriceChangeType tType)
        {
            // Both shapes use only the top half of rect. For (10,20) 15x20, Down fills (10,20),
            // (25,20), (17,30) and Up fills (17,20), (10,30), (25,30). Other values only print a
            // message, and rect is returned unchanged.
            switch (tType)
            {
                case PriceChangeType.Down:
                    g.FillPolygon(new SolidBrush(ButtonParas.PointDownColor), new Point[]{
                        rect.Location,//上左
                        new Point(rect.X+rect.Width,rect.Y),//上右
                        new Point(rect.X+rect.Width/2,rect.Y+rect.Height/2)//下中
                    });
                    break;
                case PriceChangeType.Up:
                    g.FillPolygon(new SolidBrush(ButtonParas.PointUpColor), new Point[]{
                        new Point(rect.X+rect.Width/2,rect.Y),//上中
                        new Point(rect.X,rect.Y+rect.Height/2),//下左
                        new Point(rect.X+rect.Width,rect.Y+rect.Height/2)//下右
                    });
                    break;
                default:
                    Console.WriteLine("Do nothing!");
                    break;
            }

            return rect;
        }
        #endregion

        /// <summary>
        /// 偏移方法解决圆角矩形区域的边缘锯齿问题
        /// </summary>
        /// <param name="rectangle"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        private static GraphicsPath GetRoundRectangle(Rectangle rectangle, int r)
        {
            // The path runs clockwise on screen: top edge, then each side with a quarter arc of
            // diameter 2r at its corner, ending where the top edge began. For (0,0,100,30) with
            // r=2, the top line is (2,0)-(98,0) and the top-right arc lies in (96,0,4,4).
            int l = 2 * r;
            GraphicsPath gp = new GraphicsPath();
            gp.AddLine(new Point(rectangle.X + r, rectangle.Y), new Point(rectangle.Right - r, rectangle.Y));
            gp.AddArc(new Rectangle(rectangle.Right - l, rectangle.Y, l, l), 270, 90);
            gp.AddLine(new Point(rectangle.Right, rectangle.Y + r), new Point(rectangle.Right, rectangle.Bottom - r));
            gp.AddArc(new Rectangle(rectangle.Right - l, rectangle.Bottom - l, l, l), 0, 90);
            gp.AddLine(new Point(rectangle.Right - r, rectangle.Bottom), new Point(rectangle.X + r, rectangle.Bottom));
            gp.AddArc(new Rectangle(rectangle.X, rectangle.Bottom - l, l, l), 90, 90);
            gp.AddLine(new Point(rectangle.X, rectangle.Bottom - r), new Point(rectangle.X, rectangle.Y + r));
            gp.AddArc(new Rectangle(rectangle.X, rectangle.Y, l, l), 180, 90);
            return gp;
        }
        #endregion

        #region --绘制矩形按钮--
        /// <summary>
        /// 绘制矩形按钮
        /// </summary>
        /// <param name="g"></param>
        /// <param name="btnParas"></param>
        public static void DrawRectButton(Graphics g, ButtonParas btnParas)
        {
            try
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;

                // Same border and focus scheme as DrawRoundButton, but with square corners, a
                // single border and no ButtonType handling.
                Rectangle rectangle = btnParas.Rectangle;
                SolidBrush outerColorBrush = new SolidBrush(btnParas.OuterBorderColor);
                Brush outerBrush = outerColorBrush;

                if (btnParas.ButtonStyle == ButtonStyle.ButtonFocuse)
                {
                    outerBrush = new SolidBrush(ColorTranslator.FromHtml("#338FCC"));
                }
                else if (btnParas.ButtonStyle == ButtonStyle.ButtonMouseOver)
                {
                    outerBrush = new SolidBrush(ColorTranslator.FromHtml("#C6A300"));
                }
                else if (btnParas.ButtonStyle == ButtonStyle.ButtonFocuseAndMouseOver)
                {
                    outerBrush = new SolidBrush(ColorTranslator.FromHtml("#C6A300"));
                }

                g.DrawRectangle(new Pen(outerBrush), rectangle);

                // The rectangle variable now holds the 2 px inset used for the focus outline, the
                // fill and the text.
                rectangle = new Rectangle(rectangle.X + 2, rectangle.Y + 2, rectangle.Width - 4, rectangle.Height - 4);

                Pen dashedLinePen = new Pen(btnParas.DashedLineColor, 0.5f);
                dashedLinePen.DashStyle = DashStyle.Dash;
                if (btnParas.ButtonStyle == ButtonStyle.ButtonFocuse || btnParas.ButtonStyle == ButtonStyle.ButtonFocuseAndMouseOver)
                    g.DrawRectangle(dashedLinePen, rectangle);

                g.FillRectangle(new SolidBrush(btnParas.BackColor), rectangle);

                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;

                g.DrawString(btnParas.Text, btnParas.Font, new SolidBrush(btnParas.ForeColor), rectangle, sf);

                dashedLinePen.Dispose();
                outerBrush.Dispose();

                g.SmoothingMode = SmoothingMode.Default;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        #endregion

        #region --绘制标签--
        /// <summary>
        /// 绘制标签
        /// </summary>
        /// <param name="g"></param>
        /// <param name="btnParas"></param>
        public static void DrawRectLabel(Graphics g, ButtonParas btnParas)
        {
            try
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;

                Rectangle rectangle = btnParas.Rectangle;
                Brush backgroundBrush = new SolidBrush(btnParas.BackColor);

                // Labels get no border: the whole rectangle is filled with BackColor, and text
                // goes into a 2 px inset.
                g.FillRectangle(backgroundBrush, rectangle);

                rectangle = new Rectangle(rectangle.X + 2, rectangle.Y + 2, rectangle.Width - 4, rectangle.Height - 4);

                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;

                //-标签绘制货币对，展示时X轴/Y轴左右对齐
                if (btnParas.IsPair && !string.IsNullOrEmpty(btnParas.Text))
                {
                    // Splits on '/' or '.'. Only exactly two parts draw anything, so pair text
                    // with no separator or several separators draws nothing on this branch.
                    string[] list = btnParas.Text.Split(new char[] { '/', '.' });
                    if (list.Length == 2)
                    {
                        // The first part gets a share of the inner width equal to its share of the
                        // characters. With Width 100 the inner width is 96, and "EUR/USD" gives
                        // 96*3/7 = 41, drawn right-aligned in bold blue.
                        rectangle.Width = (int)((float)rectangle.Width * ((float)list[0].Length / (float)btnParas.Text.Length));
                        sf.Alignment = StringAlignment.Far;
                        g.DrawString(list[0], new Font(btnParas.Font.FontFamily, btnParas.Font.Size, FontStyle.Bold), new SolidBrush(Color.Blue), rectangle, sf);
                        // The second part starts right after the first, and its width comes from
                        // btnParas.Width (100-41 = 59 here). It is redrawn with a '/' even when
                        // the text used '.', so "EUR.USD" shows as EUR/USD.
                        rectangle.X = rectangle.X + rectangle.Width;
                        rectangle.Width = btnParas.Width - rectangle.Width;
                        sf.Alignment = StringAlignment.Near;
                        g.DrawString("/" + list[1], new Font(btnParas.Font.FontFamily, btnParas.Font.Size, FontStyle.Bold), new SolidBrush(btnParas.ForeColor), rectangle, sf);
                    }
                }
                else
                {
                    // Non-pair or empty text is drawn white at 70% of the smaller side, e.g. size
                    // 14 for Width 100 and Height 20.
                    float fontSize = btnParas.Width > btnParas.Height ? btnParas.Height : btnParas.Width;
                    g.DrawString(btnParas.Text, new Font(btnParas.Font.FontFamily, fontSize * 0.7f, btnParas.Font.Style), new SolidBrush(Color.White), rectangle, sf);
                }

                backgroundBrush.Dispose();

                g.SmoothingMode = SmoothingMode.Default;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        #endregion

        #region --绘制文本内容--
        /// <summary>
        /// 绘制文本内容
        /// </summary>
        /// <param name="g"></param>
        /// <param name="btnParas"></param>
        public static void DrawText(Graphics g, ButtonParas btnParas)
        {
            try
            {
                // Draws only text, centered in the full rectangle, without changing SmoothingMode
                // or painting a background.
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;

                g.DrawString(btnParas.Text, btnParas.Font, new SolidBrush(btnParas.ForeColor), btnParas.Rectangle, sf);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        #endregion
    }
}
