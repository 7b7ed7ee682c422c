/*
 * Paints a one-pixel outline with diagonally cut corners just inside a control's bounds, using a
 * grey pen at alpha 150. Draw always paints it, while Draw2 paints only under the black theme and
 * can switch the pen to white.
 */
using Brivalin.Frame.Utils;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.Trading.Utils
{
    public class FilletUtil
    {
        public static void Draw(Graphics graphics, Control control)
        {
            //这里graphics.DrawPath里第三个参数必须要给PE减出来，不然靠近控件边缘区域会看不到画的边
            float X = float.Parse(control.Width.ToString()) - 1;
            // Both limits are one less than the size because pixel coordinates run from 0 to
            // size-1. For a 100x30 control, X is 99 and Y is 29, so the right and bottom edges
            // fall on the last visible column and row.
            float Y = float.Parse(control.Height.ToString()) - 1;
            // Twelve points walk clockwise from the top edge, and each corner is cut by one-pixel
            // diagonal steps. For example, with X=99 the top-right corner runs (97,0), (98,1),
            // (99,2).
            PointF[] points = new PointF[] {
                // 上边横线
                new PointF(2,0),new PointF(X-2,0),
                // 右上
                new PointF(X-1,1),new PointF(X,2),
                // 右边横线
                new PointF(X,Y-2),
                // 右下
                new PointF(X-1,Y-1),new PointF(X-2,Y),
                // 下边横线
                new PointF(2,Y),
                // 左下
                new PointF(1,Y-1),new PointF(0,Y-2),
                // 左边横线
                new PointF(0,2),
                // 左上
                new PointF(1,1)
            };
            GraphicsPath gPath = new GraphicsPath();
            //把所有点连接起来
            gPath.AddLines(points);
            //创建边线画笔对象
            Color colr1 = Color.FromArgb(150, ColorTranslator.FromHtml("#646464"));
            // The width of 1f keeps the outline on the single pixel ring described by the points.
            Pen myPen = new Pen(colr1, 1f);
            myPen.DashStyle = DashStyle.Solid;
            //画边框  
            graphics.DrawPath(myPen, gPath);
        }
        public static void Draw2(Graphics graphics, Control control,bool show)
        {
            // The theme name is lowered before comparing, so "Black" or "BLACK" also match. Any
            // other theme draws nothing at all.
            if (ThemeAndMainColor.Theme.ToLower() == "black")
            {
                //这里graphics.DrawPath里第三个参数必须要给PE减出来，不然靠近控件边缘区域会看不到画的边
                float X = float.Parse(control.Width.ToString()) - 1;
                float Y = float.Parse(control.Height.ToString()) - 1;
                PointF[] points = new PointF[] {
                // 上边横线
                new PointF(2,0),new PointF(X-2,0),
                // 右上
                new PointF(X-1,1),new PointF(X,2),
                // 右边横线
                new PointF(X,Y-2),
                // 右下
                new PointF(X-1,Y-1),new PointF(X-2,Y),
                // 下边横线
                new PointF(2,Y),
                // 左下
                new PointF(1,Y-1),new PointF(0,Y-2),
                // 左边横线
                new PointF(0,2),
                // 左上
                new PointF(1,1)
                };
                GraphicsPath gPath = new GraphicsPath();
                //把所有点连接起来
                gPath.AddLines(points);
                //创建边线画笔对象
                Color colr1 = Color.FromArgb(150, ColorTranslator.FromHtml("#646464"));
                // show swaps the grey for white at the same alpha of 150, so the same outline is
                // drawn brighter without changing its shape.
                if (show)
                {
                    colr1 = Color.FromArgb(150, Color.White);
                }
                Pen myPen = new Pen(colr1, 1f);
                myPen.DashStyle = DashStyle.Solid;
                //画边框  
                graphics.DrawPath(myPen, gPath);
            }
        }
    }
}
