/*
 * Repository item holding the CustomTime settings. From ControlType it builds two instances, one
 * hosted by the live editor and one used only as a painting template. It also builds a map, keyed
 * by editor type name, of repository items for the template's child editors. Register adds the
 * control, item, view info and painter to DevExpress's default editor registry under one name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.ViewInfo;
using System.Reflection;

namespace Brivalin.Dalretor.Plugin.DataManager.PermissionFilters.Filters.CustomRepositoryItem.CustomTime
{
    [UserRepositoryItem("Register")]
    public class CustomTimeRepositoryItem : RepositoryItem
    {
        private UserControl _drawControl;
        private UserControl _editorControl;
        internal Dictionary<string, RepositoryItem> ControlRepositories;
        private Type _controlType;
        internal const string EditorName = "CustomTime";

        internal UserControl DrawControl { get { return _drawControl; } }
        internal UserControl EditorControl { get { return _editorControl; } }

        public Type ControlType
        {
            get { return _controlType; }
            set
            {
                // Setting the same type again rebuilds nothing, so the existing instances keep
                // their state.
                if (_controlType == value)
                    return;
                _controlType = value;
                // Clearing the type drops both instances and empties the map, so the control and
                // painter have nothing to host or draw.
                if (_controlType == null)
                {
                    _drawControl = null;
                    _editorControl = null;
                    ControlRepositories = new Dictionary<string, RepositoryItem>();
                    OnPropertiesChanged();
                    return;
                }
                // Looks up a parameterless constructor, public or not, and calls it twice so
                // editing and drawing never share an instance.
                var ci = ControlType.GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.CreateInstance, null, new Type[0], null);
                _drawControl = ci.Invoke(null) as UserControl;
                _editorControl = ci.Invoke(null) as UserControl;
                UpdateControlRepositoreies();
                OnPropertiesChanged();
            }
        }
        /// <summary>
        /// Makes one blank repository item per editor type among DrawControl's direct children. Two
        /// children of the same type share the first entry; the painter copies each editor's
        /// properties in before drawing.
        /// </summary>
        private void UpdateControlRepositoreies()
        {
            ControlRepositories = new Dictionary<string, RepositoryItem>();
            foreach (Control c in _drawControl.Controls)
            {
                BaseEdit editor = c as BaseEdit;
                if (editor == null)
                    continue;
                var ci = editor.Properties.GetType().GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.CreateInstance, null, new Type[0], null);
                RepositoryItem ri = ci.Invoke(null) as RepositoryItem;
                if (!ControlRepositories.ContainsKey(ri.EditorTypeName))
                    ControlRepositories.Add(ri.EditorTypeName, ri);
            }
        }
        /// <summary>
        /// Only Enter activates the in-place editor from the keyboard.
        /// </summary>
        protected override bool ActivationKeysContains(Keys key)
        {
            return key == Keys.Return;
        }
        static CustomTimeRepositoryItem() { Register(); }
        public CustomTimeRepositoryItem() { }
        public static void Register()
        {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(CustomTimeControl),
                typeof(CustomTimeRepositoryItem), typeof(CustomTimeControlViewInfo), new CustomTimeControlPainter(), true, null));
        }
        public override string EditorTypeName { get { return EditorName; } }
        /// <summary>
        /// Copies base settings and then ControlType, whose setter rebuilds the instances only when
        /// the type differs.
        /// </summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item); ControlType = (item as CustomTimeRepositoryItem).ControlType;
        }
    }
}
