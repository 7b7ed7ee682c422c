/*
 * Paints the editor when it is not being edited. It uses the repository item's separate
 * DrawControl as a template and sets its value from the view info. Each direct child BaseEdit is
 * drawn through a repository item configured from it, and every other visible child shows the
 * CustomValue display text. All positions are shifted by the view info bounds.
 */
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Brivalin.Dalretor.Plugin.DataManager.PermissionFilters.Filters.CustomRepositoryItem.CustomTime
{
    public class CustomTimeControlPainter : BaseEditPainter
    {
        public CustomTimeControlPainter()
        {
        }
        /// <summary>
        /// The base draws first. The DrawControl's direct children are then split into BaseEdit
        /// editors and plain controls; nested children are not visited.
        /// </summary>
        public override void Draw(ControlGraphicsInfoArgs info)
        {
            base.Draw(info);
            CustomTimeControlViewInfo vi = info.ViewInfo as CustomTimeControlViewInfo;
            CustomTimeRepositoryItem ri = vi.Item as CustomTimeRepositoryItem;
            if (ri.ControlType == null)
                return;
            (ri.DrawControl as IEditValue).EditValue = vi.EditValue;

            List<BaseEdit> innerEditors = new List<BaseEdit>();
            List<Control> controls = new List<Control>();

            foreach (Control c in ri.DrawControl.Controls)
            {
                BaseEdit editor = c as BaseEdit;
                if (editor != null)
                    innerEditors.Add(editor);
                else
                    controls.Add(c);
            }

            DrawEditors(innerEditors, info, ri);
            DrawControls(controls, info);
        }
        /// <summary>
        /// For each editor, this takes the cached repository item for its type name and copies the
        /// live editor's properties into it. It builds a view info at the shifted bounds and draws
        /// with a new painter. A painter exception is swallowed, so the remaining editors still
        /// draw.
        /// </summary>
        private void DrawEditors(List<BaseEdit> editors, ControlGraphicsInfoArgs info, CustomTimeRepositoryItem cri)
        {
            foreach (BaseEdit editor in editors)
            {
                RepositoryItem ri = cri.ControlRepositories[editor.EditorTypeName];
                ri.Assign(editor.Properties);
                BaseEditViewInfo viewInfo = ri.CreateViewInfo();
                viewInfo.EditValue = editor.EditValue;
                Rectangle bounds = editor.Bounds;
                // Editor bounds are relative to DrawControl: an editor at (10, 2) in a cell at
                // (100, 40) paints at (110, 42).
                bounds.X += info.ViewInfo.Bounds.X;
                bounds.Y += info.ViewInfo.Bounds.Y;
                viewInfo.CalcViewInfo(info.Graphics, MouseButtons.Left, new Point(0, 0), bounds);
                ControlGraphicsInfoArgs rt = new ControlGraphicsInfoArgs(viewInfo, info.Cache, info.ViewInfo.Bounds);
                BaseEditPainter painter = ri.CreatePainter();
                try
                {
                    painter.Draw(rt);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Writes the CustomValue's DisplayText at the control's location shifted by the cell
        /// origin, in Tahoma 9 and CustomValue.FontColor. Nothing is written when EditValue is not
        /// a CustomValue.
        /// </summary>
        private void DrawControls(List<Control> controls, ControlGraphicsInfoArgs info)
        {
            foreach (Control c in controls)
            {
                if (!c.Visible)
                    continue;
                Bitmap image = new Bitmap(c.Width, c.Height);
                c.DrawToBitmap(image, new Rectangle(0, 0, image.Width, image.Height));
                Point p = c.Location;
                p.Offset(info.ViewInfo.Bounds.Location);
                CustomTimeControlViewInfo vi = info.ViewInfo as CustomTimeControlViewInfo;
                if (vi != null)
                {
                    CustomValue cv = vi.EditValue as CustomValue;
                    if (cv != null)
                        info.Graphics.DrawString(cv.DisplayText, new Font("Tahoma", 9), new SolidBrush(CustomValue.FontColor), p);
                }
            }
        }
    }
}
