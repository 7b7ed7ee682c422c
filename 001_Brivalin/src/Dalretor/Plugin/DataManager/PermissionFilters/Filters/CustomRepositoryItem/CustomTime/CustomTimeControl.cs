/*
 * A DevExpress editor that hosts the user control created from its repository item's ControlType,
 * and keeps its own EditValue and that control's value in step in both directions. Each properties
 * change rebuilds the hosted control and notifies auto-height listeners. When the view info is
 * ready, height comes from it. Mouse clicks passed in by a container go to the inner BaseEdit of a
 * ComTimeLayoutControl under the point, and Escape in such an editor closes the grid's in-place
 * editor.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils.Drawing;
using System.ComponentModel;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;

namespace Brivalin.Dalretor.Plugin.DataManager.PermissionFilters.Filters.CustomRepositoryItem.CustomTime
{
    public class CustomTimeControl : BaseEdit, IAutoHeightControl
    {
        /// <summary>
        /// Returning true makes the host ask CalcHeight for the height instead of keeping a fixed
        /// one.
        /// </summary>
        bool IAutoHeightControl.SupportsAutoHeight =>
            // 当不支持自动高度时，下面的方法很简单，只需要返回当前的高度即可
            // 当需要实现自动计算高度时，SupportsAutoHeight要返回true
            true;
        public event EventHandler heightChanged;
        event EventHandler IAutoHeightControl.HeightChanged
        {
            add { heightChanged += value; }
            remove { heightChanged -= value; }
        }
        /// <summary>
        /// Raises heightChanged, which also carries handlers added through the
        /// IAutoHeightControl.HeightChanged interface event.
        /// </summary>
        protected void RaiseHeightChanged()
        {
            if (heightChanged != null)
                heightChanged(this, EventArgs.Empty);
        }
        /// <summary>
        /// When the view info is ready and height-adaptable, the height is the hosted draw
        /// control's height, or 1 if no ControlType is set; otherwise it is the control's current
        /// Height.
        /// </summary>
        int IAutoHeightControl.CalcHeight(GraphicsCache cache)
        {
            if (ViewInfo.IsReady && ViewInfo is IHeightAdaptable)
                return (ViewInfo as IHeightAdaptable).CalcHeight(cache, Width);
            return Height;
        }

        /// <summary>
        /// Registers the editor with DevExpress before any instance is created, as the repository
        /// item's static constructor also does.
        /// </summary>
        static CustomTimeControl() { CustomTimeRepositoryItem.Register(); }
        public CustomTimeControl()
        {
            UpdateControls();
        }
        /// <summary>
        /// Clears the hosted controls, then, if a ControlType is set, adds the item's
        /// EditorControl, listens to its value changes, pushes the current EditValue down and takes
        /// that control's size.
        /// </summary>
        private void UpdateControls()
        {
            Controls.Clear();
            if (Properties.ControlType == null)
                return;
            Controls.Add(Properties.EditorControl);
            (Properties.EditorControl as IEditValue).EditValueChanged += editor_EditValueChanged;
            (Properties.EditorControl as IEditValue).EditValue = EditValue;
            Height = Properties.EditorControl.Height;
            Width = Properties.EditorControl.Width;
            // 自定义控件里有其它控件的话，使得在该控件
            // 内部点击时，编辑器不会关闭
            InnerEditorsSubscribeKeyDown();
        }
        /// <summary>
        /// Attached to every inner BaseEdit by InnerEditorsSubscribeKeyDown.
        /// </summary>
        private void editorControl_KeyDown(object sender, KeyEventArgs e)
        {
            // 如果是在Grid中的Inplace编辑器，可以按Esc退出编辑
            if (this.InplaceType != InplaceType.Grid)
                return;
            if (e.KeyCode == Keys.Escape)
            {
                var grid = EditorContainer as DevExpress.XtraGrid.GridControl;
                grid.FocusedView.CloseEditor();
            }
        }
        /// <summary>
        /// The click point is tested against each inner control's Bounds, which are relative to the
        /// layout control. If several contain the point, the last one in Controls order is chosen.
        /// </summary>
        public override void SendMouse(MouseEventArgs e)
        {
            BaseEdit childControl = null;
            foreach (Control c in Controls)
            {
                if (c is ComTimeLayoutControl)
                {
                    foreach (Control innerControl in c.Controls)
                    {
                        if (innerControl.Bounds.Contains(e.X, e.Y))
                            childControl = innerControl as BaseEdit;
                    }
                }
            }

            if (childControl != null)
            {
                // Converts to the child's own coordinates: a click at (50, 12) on an editor at
                // (40, 5) becomes (10, 7).
                int x = e.X - childControl.Bounds.X;
                int y = e.Y - childControl.Bounds.Y;

                // The event is forwarded as a single left click, whatever the original button was.
                MouseEventArgs newMouseEventArgs = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
                // If the child does not take the mouse down, the original event is handled here.
                if (!EventSender.SendMouseDown(childControl, newMouseEventArgs))
                    OnMouseDown(e);
            }
            else if (!EventSender.SendMouseDown(this, e))
                this.OnMouseDown(e);
        }
        /// <summary>
        /// Copies the hosted control's value up and flags the edit as modified.
        /// </summary>
        private void editor_EditValueChanged(object sender, EventArgs e)
        {
            EditValue = (Properties.EditorControl as IEditValue).EditValue;
            IsModified = true;
        }

        public override string EditorTypeName { get { return "CustomTime"; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CustomTimeRepositoryItem Properties { get { return base.Properties as CustomTimeRepositoryItem; } }
        /// <summary>
        /// A change such as a new ControlType rebuilds the hosted control first, then tells
        /// listeners the height may differ.
        /// </summary>
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            UpdateControls();
            RaiseHeightChanged();
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            // The value is skipped when there is no ControlType, because EditorControl is null
            // then.
            set
            {
                base.EditValue = value;
                if (Properties.ControlType != null)
                    (Properties.EditorControl as IEditValue).EditValue = EditValue;
            }
        }
        /// <summary>
        /// Removing the handler before adding it keeps each editor subscribed once, even though
        /// UpdateControls runs on every properties change.
        /// </summary>
        private void InnerEditorsSubscribeKeyDown()
        {
            foreach (Control c in Controls)
            {
                if (c is ComTimeLayoutControl)
                {
                    foreach (Control innerControl in c.Controls)
                    {
                        if (innerControl is BaseEdit)
                        {
                            innerControl.KeyDown -= editorControl_KeyDown;
                            innerControl.KeyDown += editorControl_KeyDown;
                        }
                    }
                }
            }
        }
    }
}
