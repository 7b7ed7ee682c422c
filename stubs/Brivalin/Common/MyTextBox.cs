// Stand-in for the platform's underlined text box (a password box: characters hidden, bottom line in the colour `line`)
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.Common
{
    public partial class MyTextBox : TextBox
    {
        const int WM_PAINT = 0x000F;
        Color lineColor = Color.Gray;

        public MyTextBox() { UseSystemPasswordChar = true; }

        /// <summary>Colour of the line under the text.</summary>
        public Color line { get { return lineColor; } set { lineColor = value; Invalidate(); } }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg != WM_PAINT) return;
            using (var g = CreateGraphics()) using (var p = new Pen(lineColor)) g.DrawLine(p, 0, Height - 1, Width, Height - 1);
        }
    }
}
