using System;
using DevExpress.Utils;

namespace Brivalin.DalreTor.Plugin.Trading.DealLog.Model
{
    /// <summary>
    /// Column settings for one grid field. Unless set otherwise, a column is visible, cannot be
    /// sorted or edited, and uses the default alignment.
    /// </summary>
    public class DisplayFieldName
    {
        /// <summary>
        /// 英文名
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// 中文名
        /// </summary>
        public string NameCN { get; set; }

        /// <summary>
        /// 英文名
        /// </summary>
        public string NameEN { get; set; }

        /// <summary>
        /// 排序号
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 列格式控制
        /// </summary>
        public string FormatString { get; set; }

        /// <summary>
        /// 对齐方式
        /// </summary>
        private HorzAlignment _horzAlignment = HorzAlignment.Default;

        /// <summary>
        /// 对齐方式
        /// </summary>
        public HorzAlignment HorzAlignment
        {
            get { return _horzAlignment; }
            set { _horzAlignment = value; }
        }

        /// <summary>
        /// 是否可见
        /// </summary>
        private bool _visable = true;

        /// <summary>
        /// 是否可见
        /// </summary>
        public bool Visable
        {
            get { return _visable; }
            set { _visable = value; }
        }

        /// <summary>
        /// 允许排序
        /// </summary>
        private DefaultBoolean _allowSort = DefaultBoolean.False;

        /// <summary>
        /// 允许排序
        /// </summary>
        public DefaultBoolean AllowSort
        {
            get { return _allowSort; }
            set { _allowSort = value; }
        }

        /// <summary>
        /// 允许编辑
        /// </summary>
        private bool _allowEdit = false;

        /// <summary>
        /// 允许编辑
        /// </summary>
        public bool AllowEdit
        {
            get { return _allowEdit; }
            set { _allowEdit = value; }
        }


        /// <summary>
        /// 显示名称
        /// </summary>
        public string DisplayName
        {
            get
            {
                // Only the English name is shown; NameCN is never used for the caption here.
                return NameEN;
            }
        }

    }
}
