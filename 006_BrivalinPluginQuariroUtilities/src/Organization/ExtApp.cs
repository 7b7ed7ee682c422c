/*
 * Row object for a GridIBindingListRecords list. Each property setter tells the owning list that
 * the row changed, giving its index. Through IEditableObject, BeginEdit saves the values in a
 * detached copy, and CancelEdit removes a row from the list if it was never committed, then
 * restores the saved values. EndEdit marks the row committed.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Brivalin.Plugin.Quariro.Utilities.Organization
{
	/// <summary>
	/// 一个简单的记录格式
	/// </summary>
	public class ExtApp : IEditableObject     // 注：类可实现 IEditableObject 接口以提供自定义的编辑支持
	{

        #region 公共属性
        public string AppName
        {
            get
            {
                return this._AppName;
            }
            set
            {
                this._AppName = value;
                OnListChanged();
            }
        }
        public string Info
        {
            get
            {
                return this._Info;
            }
            set
            {
                this._Info = value;
                OnListChanged();
            }
        }

        public string Key
        {
            get
            {
                return this._Key;
            }
            set
            {
                this._Key = value;
                OnListChanged();
            }
        }
        #endregion

        #region 内部数据
        private string _AppName;
        private string _Info;
        private string _Key;

        /// <summary>
        /// Owning list, notified by OnListChanged and used by CancelEdit.
        /// </summary>
        private GridIBindingListRecords fRecords;


        private bool committed;
        // 设置 committed 表示该行所表示的数据已经被其他对象（如 DataGrid 或 SqlCommand Insert 方法
        // 等）所 commit(提交) ，该类不实现真正地提交数据

        #endregion

        #region 构造函数
        public ExtApp()
        {

        }

        /// <summary>
        /// A row built with its list starts uncommitted, so cancelling its first edit removes it
        /// from the list.
        /// </summary>
        public ExtApp(GridIBindingListRecords fRecords)
        {
            this.fRecords = fRecords;
            this.committed = false;
        }

        /// <summary>
        /// A row built with its values is treated as already committed, so CancelEdit never removes
        /// it.
        /// </summary>
        public ExtApp(GridIBindingListRecords fRecords, string _AppName, string _Info)
        {
            this._AppName = _AppName;
            this._Info = _Info;
            this.committed = true;

        }
        #endregion

        /// <summary>
        /// Does nothing when no list is attached, as with the parameterless constructor; otherwise
        /// it raises ItemChanged at the row's current index in the list.
        /// </summary>
        private void OnListChanged()
        {
            if (this.fRecords == null) return;
            int index = this.fRecords.IndexOf(this);
            this.fRecords.OnListChanged(
                new ListChangedEventArgs(ListChangedType.ItemChanged, index));
        }

        // 增加对 IEditableObject 接口的支持
        #region 接口 IEditableObject 实现

        private ExtApp fRecordCache;
        /// <summary>
        /// Created on first use without a list, so Assign onto it raises no list notifications.
        /// </summary>
        private ExtApp RecordCache
        {
            get
            {
                if (this.fRecordCache == null)
                    this.fRecordCache = new ExtApp();
                return this.fRecordCache;
            }
        }

        bool editing;		// Implements IEditableObject
        public void BeginEdit()
        {
            // Save the field values, in case CancelEdit is called
            this.editing = true;
            this.RecordCache.Assign(this);
        }
        /// <summary>
        /// Removal runs before the revert, so a discarded new row leaves the list before its values
        /// are restored.
        /// </summary>
        public void CancelEdit()
        {
            if (!this.committed)
                ((IList)this.fRecords).Remove(this);

            if (this.editing)	// Revert to data from call to BeginEdit
                this.Assign(this.RecordCache);
        }

        public void EndEdit()
        {
            if (!committed)
            {
                committed = true;
            }

            this.editing = false;
        }

        /// <summary>
        /// Copies through the property setters, so a row with a list raises one ItemChanged per
        /// field, which is three per call.
        /// </summary>
        public void Assign(ExtApp rec)
        {
            this.AppName = rec.AppName;
            this.Info = rec.Info;
            this.Key = rec.Key;
        }


        #endregion
    }

}
