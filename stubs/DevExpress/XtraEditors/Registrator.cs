// Stand-in for DevExpress.XtraEditors.Registrator, .ViewInfo, .Drawing and .Popup: editor registration, view infos and painters for custom repository items, popup windows
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Registrator
{
    [AttributeUsage(AttributeTargets.Class)]
    public partial class UserRepositoryItemAttribute : Attribute
    {
        public UserRepositoryItemAttribute(string registerMethodName) { RegisterMethodName = registerMethodName; }
        public string RegisterMethodName { get; }
    }

    public partial class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible, Image image)
        { Name = name; EditorType = editorType; PropertiesType = propertiesType; ViewInfoType = viewInfoType; Painter = painter; DesignTimeVisible = designTimeVisible; Image = image; }
        public string Name { get; }
        public Type EditorType { get; }
        public Type PropertiesType { get; }
        public Type ViewInfoType { get; }
        public BaseEditPainter Painter { get; }
        public bool DesignTimeVisible { get; }
        public Image Image { get; }
    }

    public partial class EditorRegistrationInfo
    {
        public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();
        public List<EditorClassInfo> Editors { get; } = new List<EditorClassInfo>();
        public EditorClassInfo Find(string name) => Editors.LastOrDefault(e => e.Name == name);
        internal BaseEditViewInfo CreateViewInfo(RepositoryItem item)
        {
            var t = Find(item.EditorTypeName)?.ViewInfoType;
            var ci = t?.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(RepositoryItem) }, null);
            return ci != null ? (BaseEditViewInfo)ci.Invoke(new object[] { item }) : new BaseEditViewInfo(item);
        }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public partial interface IHeightAdaptable { int CalcHeight(GraphicsCache cache, int width); }
    public partial interface IAutoHeightControl
    {
        bool SupportsAutoHeight { get; }
        int CalcHeight(GraphicsCache cache);
        event EventHandler HeightChanged;
    }

    public partial class BaseEditViewInfo
    {
        public BaseEditViewInfo(RepositoryItem item) { Item = item; }
        public RepositoryItem Item { get; }
        public virtual object EditValue { get; set; }
        public virtual string DisplayText => Item.GetDisplayText(EditValue);
        public Rectangle Bounds { get; set; }
        public bool IsReady { get; private set; } = true;
        /// <summary>
        /// Only stores the bounds and marks the info ready; unlike DevExpress view infos, no text,
        /// content or button rectangles are calculated here.
        /// </summary>
        public virtual void CalcViewInfo(Graphics g, MouseButtons buttons, Point mousePosition, Rectangle bounds) { Bounds = bounds; IsReady = true; }
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    public partial class ControlGraphicsInfoArgs
    {
        public ControlGraphicsInfoArgs(BaseEditViewInfo viewInfo, GraphicsCache cache, Rectangle bounds) { ViewInfo = viewInfo; Cache = cache; Bounds = bounds; }
        public BaseEditViewInfo ViewInfo { get; }
        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public Rectangle Bounds { get; }
    }

    public partial class BaseEditPainter
    {
        /// <summary>
        /// Draws only the display text, left-aligned and vertically centred, with no background,
        /// border or buttons, whereas DevExpress painters draw the whole editor.
        /// </summary>
        public virtual void Draw(ControlGraphicsInfoArgs info)
        {
            var vi = info.ViewInfo;
            var a = vi.Item.Appearance;
            TextRenderer.DrawText(info.Graphics, vi.DisplayText, a.Options.UseFont ? a.Font : Control.DefaultFont, vi.Bounds, a.ForeColor.IsEmpty ? SystemColors.WindowText : a.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }
}

namespace DevExpress.Utils.Win
{
    public partial interface IPopupControl
    {
        Control PopupWindow { get; }
        void ClosePopup();
    }
}

namespace DevExpress.XtraEditors.Popup
{
    public partial class PopupBaseForm : Panel { }
    public partial class CheckedPopupContainerForm : PopupBaseForm
    {
        /// <summary>
        /// PopupBaseForm here is a Panel rather than a top-level form as in DevExpress, so this
        /// popup shows only once it is added to another control.
        /// </summary>
        public CheckedPopupContainerForm()
        {
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 28, Padding = new Padding(1) };
            bar.Controls.Add(CloseButton); bar.Controls.Add(OkButton);
            Controls.Add(List); Controls.Add(bar);
            BorderStyle = BorderStyle.FixedSingle;
        }
        public SimpleButton OkButton { get; } = new SimpleButton { Text = "OK", Width = 64 };
        public SimpleButton CloseButton { get; } = new SimpleButton { Text = "Cancel", Width = 64 };
        internal CheckedListBox List { get; } = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false, BorderStyle = BorderStyle.None };
    }
}
