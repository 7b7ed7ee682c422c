/*
 * Fills a rounded rectangle on a Graphics surface, using either a solid colour or a vertical
 * gradient. Both overloads turn the bounds into right and bottom edge coordinates and pass them to
 * DrawRoundRect. DrawRoundRect builds a closed path from four corner arcs. The end colour is used
 * only in gradient mode.
 */
using Brivalin.Frame.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.Trading.Crossing.Utils
{
    public class DrawFilletUtil
    {
        public static void Draw(Rectangle rectangle, Graphics g, int _radius, Boolean gradient, Color begin_color, Color end_color)
        {

            // Subtracting one pixel from the right and bottom keeps the path inside the last pixel
            // row and column. For bounds (0,0,120,41), the path spans x 0 to 119 and y 0 to 40.
            int _penSize = 1;
            // Anti-aliasing smooths the curved corners; it is set on the caller's Graphics and is
            // not restored afterwards.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (gradient)
            {
                LinearGradientBrush _brush = new LinearGradientBrush(rectangle, begin_color, end_color, LinearGradientMode.Vertical);
                g.FillPath(_brush, DrawRoundRect(rectangle.X, rectangle.Y, rectangle.X + rectangle.Width - _penSize, rectangle.Y + rectangle.Height - 1, _radius));
            }
            else
            {
                SolidBrush _brush = new SolidBrush(begin_color);
                g.FillPath(_brush, DrawRoundRect(rectangle.X, rectangle.Y, rectangle.X + rectangle.Width - _penSize, rectangle.Y + rectangle.Height - 1, _radius));
            }

        }
        /// <summary>
        /// Works like the Rectangle overload, but truncates each float coordinate to an int before
        /// building the path.
        /// </summary>
        public static void Draw(RectangleF rectangle, Graphics g, int _radius, Boolean gradient, Color begin_color, Color end_color)
        {

            int _penSize = 1;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            if (gradient)
            {
                LinearGradientBrush _brush = new LinearGradientBrush(rectangle, begin_color, end_color, LinearGradientMode.Vertical);
                g.FillPath(_brush, DrawRoundRect((int)rectangle.X, (int)rectangle.Y, (int)(rectangle.X + rectangle.Width - _penSize), (int)(rectangle.Y + rectangle.Height - 1), _radius));
            }
            else
            {
                SolidBrush _brush = new SolidBrush(begin_color);
                g.FillPath(_brush, DrawRoundRect((int)rectangle.X, (int)rectangle.Y, (int)(rectangle.X + rectangle.Width - _penSize), (int)(rectangle.Y + rectangle.Height - 1), _radius));
            }
        }

        /// <summary>
        /// The width and height parameters are really the right and bottom coordinates. Each arc's
        /// box is radius by radius, so the visible corner radius is half of that value. With radius
        /// 8 and right edge 119, the top-right arc box starts at x 111 and is 8 pixels wide.
        /// </summary>
        static GraphicsPath DrawRoundRect(int x, int y, int width, int height, int radius)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddArc(x, y, radius, radius, 180, 90);
            gp.AddArc(width - radius, y, radius, radius, 270, 90);
            gp.AddArc(width - radius, height - radius, radius, radius, 0, 90);
            gp.AddArc(x, height - radius, radius, radius, 90, 90);
            // Closing the figure draws straight edges between the arcs, which gives a single
            // fillable outline.
            gp.CloseAllFigures();
            return gp;
        }
    }
}
