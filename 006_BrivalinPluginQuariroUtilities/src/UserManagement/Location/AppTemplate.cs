/*
 * Holds one editable row of short name, name and access flag inside a GridIBindingListRecord list.
 * Each property setter reports an ItemChanged at the row's current index to that list, so bound
 * views refresh. BeginEdit snapshots the values into a private cached copy, CancelEdit restores
 * them and drops a row that was never committed, and EndEdit marks the row committed.
 */
using System;
using System.Collections.Generic;

namespace Brivalin.Plugin.Quariro.Utilities.UserManagement.Location
{
    public class AppTemplate : System.ComponentModel.IEditableObject
    {
        private string fshortName;
        private string fname;
        private bool faccess;

        private GridIBindingListRecord fRecord;

        public AppTemplate()
        {
        }

        public AppTemplate(GridIBindingListRecord fRecord)
        {
            this.fRecord = fRecord;
            this.committed = false;
        }

        /// <summary>
        /// Rows built with loaded values start committed, so cancelling an edit on them only
        /// restores values.
        /// </summary>
        public AppTemplate(GridIBindingListRecord fRecord, string fshortName, string fname, bool faccess)
        {
            this.fRecord = fRecord;
            this.fshortName = fshortName;
            this.fname = fname;
            this.faccess = faccess;
            this.committed = true;
        }

        void OnListChanged()
        {
            // A row built without a list has nowhere to report changes, so its setters just store
            // the value.
            if (fRecord == null) return;
            var index = fRecord.IndexOf(this);
            var args = new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, index);
            fRecord.OnListChanged(args);
        }

        public string ShortName
        {
            get
            {
                return fshortName;
            }

            set
            {
                fshortName = value;

                OnListChanged();
            }
        }

        public string Name
        {
            get
            {
                return fname;
            }

            set
            {
                fname = value;

                OnListChanged();
            }
        }

        public bool Access
        {
            get
            {
                return faccess;
            }

            set
            {
                faccess = value;

                OnListChanged();
            }
        }

        /// <summary>
        /// Copies through the setters, so each of the three fields raises its own ItemChanged; the
        /// cache row has no list, so snapshotting into it raises none.
        /// </summary>
        public void Assign(AppTemplate rec)
        {
            this.ShortName = rec.ShortName;
            this.Name = rec.Name;
            this.Access = rec.Access;
        }

        bool committed;
        bool editing;

        AppTemplate fRecordCache;

        /// <summary>
        /// Created on first use and reused by every later BeginEdit.
        /// </summary>
        AppTemplate RecordCache
        {
            get
            {
                if (fRecordCache == null)
                    fRecordCache = new AppTemplate();

                return fRecordCache;
            }
        }

        #region IEditableObject Members

        public void BeginEdit()
        {
            editing = true;
            RecordCache.Assign(this);
        }

        public void CancelEdit()
        {
            // Rows added without loaded data start uncommitted, so cancelling before
            // any EndEdit takes the row out of the owning list.
            if (!committed)
            {
                ((System.Collections.IList)this.fRecord).Remove(this);
            }

            // The rollback runs even after an uncommitted row has been removed; editing is not
            // cleared here, so a second CancelEdit restores the same snapshot again.
            if (editing)
                Assign(RecordCache);
        }

        public void EndEdit()
        {
            // After this, later cancels only roll back values instead of removing the row.
            committed = true;
            editing = false;
        }

        #endregion
    }
}
