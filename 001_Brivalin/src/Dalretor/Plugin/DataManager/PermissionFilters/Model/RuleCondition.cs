/*
 * Models one XML condition with a Field attribute and a Rule, plus a CustomValue that XML
 * serialization skips and that tracks Field.
 */
using System.Xml.Serialization;
using Brivalin.Dalretor.Plugin.DataManager.PermissionFilters.Filters.CustomRepositoryItem;

namespace Brivalin.Dalretor.Plugin.DataManager.PermissionFilters.Model
{
    [XmlType("condition")]
    public class RuleCondition
    {
        #region Fielde

        private CustomValue _controlValue;
        private string _field;

        #endregion

        #region Constructor

        public RuleCondition()
        {
        }

        #endregion

        #region Property

        [XmlAttribute]
        public string Field
        {
            get { return _field; }
            // Setting Field creates the CustomValue if it is missing, copies the new field name
            // into it and clears Opt and Value, so an operator or value chosen for the old field
            // never carries over.
            set
            {
                _field = value;
                if (this._controlValue == null)
                    this._controlValue = new CustomValue("", "", "");
                this._controlValue.Field = value;
                this._controlValue.Opt = null;
                this._controlValue.Value = null;
            }
        }

        public string Rule { get; set; }

        [XmlIgnore]
        public CustomValue ControlValue
        {
            get { return this._controlValue; }
            set { this._controlValue = value; }
        }

        #endregion
    }
}
