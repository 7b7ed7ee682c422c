/*
 * ExtApp is a row object for a grid binding list that implements IEditableObject, and each
 * property setter raises an ItemChanged event on the owning GridIBindingListRecords at the row's
 * current index. BeginEdit saves the current values into a cache row that is created on first use.
 * CancelEdit restores those values, or first removes a row that was never committed. EndEdit marks
 * the row committed, and rows built with name and info start out committed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Brivalin.Plugin.Quariro.Utilities.UserManagement.Location
{
    public class ExtApp : IEditableObject
    {
        private string _AppName;
        private string _Info;
        private string _Key;

        private GridIBindingListRecords fRecords;
        private bool committed;
        private bool editing;
        private ExtApp fRecordCache;


        public ExtApp()
        {
        }
        public ExtApp(GridIBindingListRecords fRecords)
        {
            this.fRecords = fRecords;
            committed = false;
        }
        public ExtApp(GridIBindingListRecords fRecords, string _AppName, string _Info)
        {
            this.fRecords = fRecords;
            this._AppName = _AppName;
            this._Info = _Info;
            committed = true;
        }
        private void OnListChanged()
        {
            // The cache row comes from the parameterless constructor and has no list, so assigning
            // to it raises no events.
            if (fRecords == null) return;
            int I;
            I = fRecords.IndexOf(this);
            fRecords.OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, I));
        }
        public string AppName {
            get { return _AppName; }
            set { _AppName = value; OnListChanged(); }
        }
        public string Info {
            get { return _Info; }
            set { _Info = value; OnListChanged(); }
        }
        public string Key {
            get { return _Key; }
            set { _Key = value; OnListChanged(); }
        }
        public void Assign(ExtApp rec)
        {
            this.AppName = rec.AppName;
            this.Info = rec.Info;
            this.Key = rec.Key;
        }
        private ExtApp RecordCache {
            get { if (fRecordCache == null) fRecordCache = new ExtApp(); return fRecordCache; }
        }
        public void BeginEdit()
        {
            editing = true;
            // The snapshot is taken before any change, and each further BeginEdit call replaces
            // it.
            RecordCache.Assign(this);
        }
        public void CancelEdit()
        {
            // A row the grid added but never ended is dropped from the list when its edit is
            // cancelled.
            if (!committed) ((System.Collections.IList)fRecords).Remove(this);
            // Restoring goes through the setters, so each restored field raises its own
            // ItemChanged event.
            if (editing) Assign(RecordCache);
        }
        public void EndEdit()
        {
            // Once a row is committed, a later CancelEdit restores its values but no longer
            // removes it.
            committed = true;
            editing = false;
        }
    }
}
