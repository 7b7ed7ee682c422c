/*
 * Shows one group's location, parent short name, short name, type, editable name and active flag,
 * and lets the user edit the name and flag. The caller sets GroupID and LocationStr, then calls
 * InitData, which loads the group through the data source and binds it to the controls. CheckValue
 * validates the name, and GroupBO writes the edits back into the loaded object. The public methods
 * and the loaders re-enter themselves on the UI thread through Invoke when called from another
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivalin.Common;
using DevExpress.Data;

namespace Brivalin.Plugin.Quariro.Utilities.Organization.GroupProperties
{
    public partial class NormalGroupPropertiesGUI : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Serves both the group type choice list and the group lookup.
        /// </summary>
        private OrganizationDataSource dataSource = new OrganizationDataSource();
        /// <summary>
        /// Maps group type codes to display text; filled once in the constructor and read by
        /// bindGroup.
        /// </summary>
        private Dictionary<string,string> groupTypeDic = new Dictionary<string, string>();

        /// <summary>
        /// Used as the short name for the lookup; InitData loads nothing while this or the location
        /// is empty.
        /// </summary>
        private String groupID = "";
        private String location = "";
        /// <summary>
        /// Stays null until a lookup succeeds, and Clear sets it back to null, so GroupBO can
        /// return null.
        /// </summary>
        private ATSGroup group = null;
        Brivalin.Quariro.Utils.Public.Objects.LanguageObject groupTitle = new Brivalin.Quariro.Utils.Public.Objects.LanguageObject("Group Set", "组设置");

        private Brivalin.UI.Loading.Loading loading = new Brivalin.UI.Loading.Loading();
        Brivalin.Quariro.Utils.Public.Objects.LanguageObject emptyMsg = new Brivalin.Quariro.Utils.Public.Objects.LanguageObject("Please input a value!", "请输入一个值!");

        public NormalGroupPropertiesGUI()
        {
            InitializeComponent();
            // Runs before any binding so type codes can already be translated when the group is
            // shown.
            InitGroupTypeDic();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style &= ~0x02000000; // Disable WS_CLIPCHILDREN
                return cp;
            }
        }

        /// <summary>
        /// Reading this property changes the loaded object: it copies the name box text, sets
        /// FILTERSACTIVE to "0" on every read, and sets ACTIVE to "1" or "0" from the check box.
        /// </summary>
        public ATSGroup GroupBO
        {
            get
            {
                if (group != null)
                {
                    group.NAME = teName.Text;
                    group.FILTERSACTIVE = "0";
                    if(ckActive.Checked)
                        group.ACTIVE = "1";
                    else
                        group.ACTIVE = "0";
                }

                return group;
            }
        }

        public String GroupID
        {
            get
            {
                return groupID;
            }
            set
            {
                groupID = value;
            }
        }

        public String LocationStr
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
            }
        }

        /// <summary>
        /// Dictionary.Add throws if the "GROUPTYPE" choices repeat a value, or if this runs a
        /// second time on the same instance.
        /// </summary>
        private void InitGroupTypeDic()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Ats.Foundation.Utils.Simple(InitGroupTypeDic));
            }
            else
            {
                List<ComboBoxData> dataList = dataSource.GetAdbchoicesvalues("GROUPTYPE");

                for (int i = 0;i < dataList.Count;i++)
                {
                    ComboBoxData data = dataList[i];

                    groupTypeDic.Add(data.Value,data.Text);
                }
            }
        }

        /// <summary>
        /// Looks up the group by groupID and location, then binds it. If the lookup throws, the
        /// message goes only to the console and group keeps its previous value.
        /// </summary>
        private void InitGroup()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Ats.Foundation.Utils.Simple(InitGroup));
            }
            else
            {
                try 
                {
                    group = dataSource.GetAtsGroupInfoByShortName(groupID, location);
                    bindGroup(group);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }
        private delegate void DelBindGroup(ATSGroup group);
        /// <summary>
        /// Null text fields are shown as empty strings. A null group changes nothing on screen.
        /// </summary>
        private void bindGroup(ATSGroup group)
        {
            if (this.InvokeRequired)
            {
                DelBindGroup uder = new DelBindGroup(bindGroup);
                this.Invoke(uder, new Object[] { group });
            }
            else
            {
                try
                {
                    if (group != null)
                    {
                        lbcLocationValue.Text = (group.LOCATION == null ? "" : group.LOCATION);
                        lbParentGroupIDValue.Text = group.PARENTSHORTNAME == null ? "" : group.PARENTSHORTNAME;
                        lbGroupIDValue.Text = group.SHORTNAME == null ? "" : group.SHORTNAME;
                        teName.Text = group.NAME == null ? "" : group.NAME;
                        
                        // When the type is null or empty, the type label keeps whatever it showed
                        // before.
                        if (!String.IsNullOrEmpty(group.GROUPTYPE))
                        {
                            // A code missing from the map is shown raw; for example, code "X" with
                            // no entry displays "X".
                            if (groupTypeDic.ContainsKey(group.GROUPTYPE))
                            {
                                labelGroupTypeValue.Text = groupTypeDic[group.GROUPTYPE];
                            }
                            else
                            {
                                labelGroupTypeValue.Text = group.GROUPTYPE;
                            }
                        }

                        // Only the exact string "1" checks the box; for example, "Y" or null
                        // leaves it unchecked.
                        if ("1".Equals(group.ACTIVE))
                        {
                            ckActive.Checked = true;
                        }
                        else
                        {
                            ckActive.Checked = false; 
                        }
                    }
                }
                catch (Exception ex) 
                {
                    LogHelper.Error(ex);
                }
            }
        }

        public String Title
        {
            get
            {
                return (groupTitle.DisplayCaption);
            }
        }

        /// <summary>
        /// Resets the errors, the labels, the name box and the loaded group. The active check box,
        /// groupID and location keep their values.
        /// </summary>
        public void Clear()
        {
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.Simple uder = new Ats.Foundation.Utils.Simple(Clear);
                this.Invoke(uder,null); 
            }
            else
            {
                dxErrorProvider1.ClearErrors();

                lbcLocationValue.Text = "";
                labelGroupTypeValue.Text = "";
                lbParentGroupIDValue.Text = "";
                lbGroupIDValue.Text = "";
                teName.Text = "";
                group = null;
            }
        }

        /// <summary>
        /// The finally block hides the loading overlay even when loading throws.
        /// </summary>
        public void InitData()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Ats.Foundation.Utils.Simple(InitData));
            }
            else
            {
                try
                {
                    SetUIStatus(false);

                    if (!String.IsNullOrEmpty(groupID) && !String.IsNullOrEmpty(LocationStr))
                    {
                        this.InitGroup();
                    }
                }
                finally
                {
                    SetUIStatus(true);
                }
            }
        }

        /// <summary>
        /// Passing false shows the loading overlay over this control; passing true hides it.
        /// </summary>
        protected void SetUIStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(SetUIStatus), new object[] { status });
            }
            else
            {
                if (status == true)
                {
                    loading.Hide();
                }
                else
                {
                    loading.Show(this);
                }
            }
        }

        private delegate bool deb();
        /// <summary>
        /// Only the trimmed name is checked; for example, "   " fails, shows emptyMsg next to the
        /// name box and returns false. The errors are cleared first, so a fixed value removes the
        /// old mark.
        /// </summary>
        public bool CheckValue()
        {
            bool reval = true;

            if (this.InvokeRequired)
            {
                // Invoke returns object, so the UI-thread result is cast back to bool.
                reval = (bool)this.Invoke(new deb(CheckValue));
            }
            else
            {
                dxErrorProvider1.ClearErrors();

                if (String.IsNullOrEmpty(teName.Text.Trim()))
                {
                    dxErrorProvider1.SetError(teName,emptyMsg.DisplayCaption);
                    reval = false;
                }
            }

            return reval;
        }
    }
}
