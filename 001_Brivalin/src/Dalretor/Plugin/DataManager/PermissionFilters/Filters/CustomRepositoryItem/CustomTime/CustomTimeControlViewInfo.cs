/*
 * View info that gives auto-height hosts the editor's height. That is the template DrawControl's
 * height when a ControlType is set, or the fixed 1 from CalcFontHeight when it is not. EditValue
 * and DisplayText defer to the base.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils.Drawing;

namespace Brivalin.Dalretor.Plugin.DataManager.PermissionFilters.Filters.CustomRepositoryItem.CustomTime
{
    public class CustomTimeControlViewInfo : BaseEditViewInfo, IHeightAdaptable
    {
        public CustomTimeControlViewInfo(RepositoryItem Item) : base(Item) { }
        int IHeightAdaptable.CalcHeight(GraphicsCache cache, int width)
        {
            CustomTimeRepositoryItem ri = base.Item as CustomTimeRepositoryItem;
            if (ri.ControlType == null)
                return CalcFontHeight();
            return ri.DrawControl.Height;
        }
        private int CalcFontHeight()
        {
            return 1;
        }

        public override object EditValue { get => base.EditValue; set => base.EditValue = value; }
        public override string DisplayText => base.DisplayText;
    }
}
