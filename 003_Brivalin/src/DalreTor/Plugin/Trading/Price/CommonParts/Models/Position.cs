/*
 * Holds a width, a height and an X/Y cell position. The parameterless constructor leaves all four
 * at zero, and ToString prints only X and Y, as C:x,Ry.
 */
namespace Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models
{
    public class Position
    {
        private int w = 0;
        private int h = 0;
        private int x = 0;
        private int y = 0;
        public Position() { x = 0; y = 0; }
        public Position(int x, int y,int w,int h) { this.x = x; this.y = y;this.w = w; this.h = h; }
        public int W { get { return w; } set { w = value; } }
        public int H { get { return h; } set { h = value; } }
        public int X { get { return x; } set { x = value; } }
        public int Y { get { return y; } set { y = value; } }
        public string ToString() { return string.Format("C:{0},R{1}", X, Y); }
    }
}
