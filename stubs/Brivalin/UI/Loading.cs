// Stand-in for the platform's busy overlay: Show(control) covers the control with a "Loading..." panel until Hide()
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.UI.Loading
{
    public partial class Loading
    {
        Label overlay;

        public void Show(Control target)
        {
            if (target == null) return;
            if (target.InvokeRequired) { target.BeginInvoke(new MethodInvoker(() => Show(target))); return; }
            Hide();
            var host = target;
            overlay = new Label { Text = "Loading...", TextAlign = ContentAlignment.MiddleCenter, BackColor = SystemColors.Info, BorderStyle = BorderStyle.FixedSingle };
            overlay.Bounds = host == target ? new Rectangle(Point.Empty, target.Size) : target.Bounds;
            host.Controls.Add(overlay);
            overlay.BringToFront();
        }

        public void Hide()
        {
            var o = overlay;
            if (o == null) return;
            if (o.InvokeRequired) { o.BeginInvoke(new MethodInvoker(Hide)); return; }
            overlay = null;
            o.Parent?.Controls.Remove(o);
            o.Dispose();
        }
    }
}
