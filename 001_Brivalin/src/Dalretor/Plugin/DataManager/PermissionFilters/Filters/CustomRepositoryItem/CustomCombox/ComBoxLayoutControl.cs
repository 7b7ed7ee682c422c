/*
 * Hosts two combo boxes, an operator on the left and a value on the right, and exposes them as one
 * CustomValue through EditValue. Setting a value with a new field rebinds both item lists from the
 * shared static dictionaries, keyed by that field. Changes in either box raise this control's
 * EditValueChanged, except while EditValue is being set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace Brivalin.Dalretor.Plugin.DataManager.PermissionFilters.Filters.CustomRepositoryItem.CustomCombox {
    public partial class ComBoxLayoutControl : UserControl, IEditValue {
        //字典 过滤的条件
        public static Dictionary<string, List<string>> comBoxDic;
        /// <summary>
        /// Operator choices per field name, shared by every instance like comBoxDic; reBind reads
        /// both, so they must be filled before a field is assigned.
        /// </summary>
        public static Dictionary<string, List<string>> optDic;


        public ComBoxLayoutControl() {
            InitializeComponent();
        }

        /// <summary>
        /// Set only inside the EditValue setter so that writing the two combos does not fire
        /// EditValueChanged back to the caller.
        /// </summary>
        private bool EditValueEventBlock = false;

        private string _filed = "";

        public object EditValue {
            get {
                // A new CustomValue is built on every read from the current texts, so editing it
                // does not change the control.
                var v = new CustomValue(_filed, comboxOpt.Text, comboxValue.Text);
                return v;
            }
            set {
                // Null clears the field and both selections, but the item lists are left as they
                // were.
                if (value == null) {
                    _filed = "";
                    comboxOpt.EditValue = null;
                    comboxValue.EditValue = null;

                    Refresh();
                } else {
                    EditValueEventBlock = true;
                    try {
                        // Only a different field triggers reBind, e.g. going from an empty field
                        // to a named one.
                        if (_filed != ((CustomValue)value).Field) {
                            changefiled = true;
                        }
                        _filed = ((CustomValue)value).Field;
                        comboxOpt.EditValue = ((CustomValue)value).Opt;
                        comboxValue.EditValue = ((CustomValue)value).Value;
                        if (changefiled) {
                            reBind();
                        }
                        Refresh();
                    } finally {
                        // Both flags are reset even if the cast fails on a non-CustomValue
                        // argument.
                        EditValueEventBlock = false;
                        this.changefiled = false;
                    }
                }
            }
        }
        public delegate void Simple();
        private void reBind() {
            // Calls from other threads are marshalled onto the UI thread before the lists are
            // touched.
            if (this.InvokeRequired) {
                Simple ss = new Simple(reBind);
                this.Invoke(ss, null);
            } else {
                this.comboxOpt.Properties.Items.Clear();
                this.comboxValue.Properties.Items.Clear();
                if (comBoxDic != null) {
                    if (comBoxDic.ContainsKey(_filed)) {
                        foreach (string item in comBoxDic[_filed]) {
                            this.comboxValue.Properties.Items.Add(item);
                        }
                    }
                }
                if (optDic != null) {
                    if (optDic.ContainsKey(_filed)) {
                        foreach (string item in optDic[_filed]) {
                            this.comboxOpt.Properties.Items.Add(item);
                        }
                    }
                }
                // Only these two fields let the user type free text; the others allow picking from
                // the list only.
                if (_filed == "产品" || _filed == "货币对") {
                    this.comboxValue.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
                } else {
                    this.comboxValue.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                }
            }
        }
        public event EventHandler EditValueChanged;
        private bool changefiled = false;
        /// <summary>
        /// The designer wires both combos to this handler.
        /// </summary>
        private void comboxValue_EditValueChanged(object sender, EventArgs e) {
            if (EditValueChanged == null) return;
            if (EditValueEventBlock) return;
            EditValueChanged(this, EventArgs.Empty);
        }  
    }
}
