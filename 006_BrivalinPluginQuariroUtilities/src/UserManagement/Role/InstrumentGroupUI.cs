/*
 * Shows every offer group as a checkbox list and lets the user save which ones belong to the role
 * named by UserName at location UserLoc. Initialize reads all groups and the role's current group
 * ids into two fields, and setTabVo then renders them with the held ids checked, so Initialize
 * must run before setTabVo. Saving replaces the role's rows in one batch filtered by the same role
 * and location condition, and on success refreshes the cached ids. allClear empties both fields
 * and the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ats.DAL.Interface.Blender;
using Ats.Foundation.Condition;
using Ats.Model.Blender;
using Brivalin.Common;
using Brivalin.Common.Core;
using DevExpress.XtraEditors;

namespace Brivalin.Plugin.Quariro.Utilities.UserManagement.Role
{
    /// <summary>
    /// 设备组界面：角色(UserName)在地点(UserLoc)下可用的报价组，勾选后保存(RlOfrGrpgTbl)
    /// </summary>
    public class InstrumentGroupUI : XtraUserControl
    {
        private CheckedListBox m_listGroups = new CheckedListBox();
        private SimpleButton m_btSave = new SimpleButton();

        /// <summary>
        /// Initialize读取的所有报价组和角色已有的报价组，由setTabVo显示
        /// </summary>
        private List<OfrGrpgTbl> groups = new List<OfrGrpgTbl>();
        private List<string> roleGroups = new List<string>();

        public string UserLoc { get; set; }

        public string UserName { get; set; }

        public InstrumentGroupUI()
        {
            m_listGroups.Dock = DockStyle.Fill;
            m_listGroups.CheckOnClick = true;
            m_btSave.Text = "保存";
            m_btSave.Dock = DockStyle.Bottom;
            m_btSave.Click += new EventHandler(m_btSave_Click);
            // The button takes the bottom edge and the list fills the remaining area.
            this.Controls.Add(m_listGroups);
            this.Controls.Add(m_btSave);
        }

        private IOfrGrpgTblDALServer OfrGrpgTblDALServer
        {
            // Resolved from the container on every access, not cached.
            get { return SpringHelper.GetObject<IOfrGrpgTblDALServer>("IOfrGrpgTblDALServer"); }
        }

        private IRlOfrGrpgTblDALServer RlOfrGrpgTblDALServer
        {
            get { return SpringHelper.GetObject<IRlOfrGrpgTblDALServer>("IRlOfrGrpgTblDALServer"); }
        }

        /// <summary>
        /// Shared by Initialize and the save handler so reading and replacing address exactly the
        /// same role and location rows.
        /// </summary>
        private Condition RoleCondition()
        {
            Condition condition = new Condition();
            condition.TableName = "RlOfrGrpgTbl";
            condition.AndCondition("RoleShortname", UserName, ConditionOperator.Equal);
            condition.AndCondition("Location", UserLoc, ConditionOperator.Equal);
            return condition;
        }

        /// <summary>
        /// 读取报价组及角色的报价组
        /// </summary>
        public void Initialize()
        {
            Condition all = new Condition();
            all.TableName = "OfrGrpgTbl";
            var msg = OfrGrpgTblDALServer.Select(all);
            // A failed check or a null body falls back to an empty list, so setTabVo then shows
            // nothing rather than failing.
            var list = WebServicesHelper.CheckResult(msg.Header, false) && msg.Body != null ? msg.Body : new List<OfrGrpgTbl>();
            var rl = RlOfrGrpgTblDALServer.Select(RoleCondition());
            var ids = new List<string>();
            if (WebServicesHelper.CheckResult(rl.Header, false) && rl.Body != null)
            {
                foreach (RlOfrGrpgTbl r in rl.Body) ids.Add(r.OfrGrpgId);
            }
            // Both fields are assigned together only after both reads, and setTabVo renders them.
            groups = list;
            roleGroups = ids;
        }

        /// <summary>
        /// 显示Initialize读取的数据
        /// </summary>
        public void setTabVo()
        {
            // Called off the UI thread, it re-queues itself with BeginInvoke and returns at once,
            // so the list may not be filled yet when the call returns.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(setTabVo));
                return;
            }
            m_listGroups.Items.Clear();
            foreach (OfrGrpgTbl g in groups)
            {
                // An item is checked when its id appears in roleGroups; for example, held ids
                // {"A"} with groups A and B shows A checked and B unchecked.
                m_listGroups.Items.Add(new GroupItem(g), roleGroups.Contains(g.OfrGrpgId));
            }
        }

        public void setBtEnable(bool flag)
        {
            m_btSave.Enabled = flag;
        }

        public void allClear()
        {
            groups = new List<OfrGrpgTbl>();
            roleGroups = new List<string>();
            m_listGroups.Items.Clear();
        }

        private void m_btSave_Click(object sender, EventArgs e)
        {
            // Without a role name nothing is sent.
            if (string.IsNullOrEmpty(UserName)) return;
            var list = new List<RlOfrGrpgTbl>();
            foreach (GroupItem item in m_listGroups.CheckedItems)
            {
                list.Add(new RlOfrGrpgTbl { RoleShortname = UserName, Location = UserLoc, OfrGrpgId = item.Group.OfrGrpgId });
            }
            // The checked groups go out together with the role and location condition that selects
            // the rows being replaced.
            var msg = RlOfrGrpgTblDALServer.UpdateBatch(list, RoleCondition());
            if (WebServicesHelper.CheckResult(msg.Header, true))
            {
                // Cached ids change only when the save succeeds, so a later setTabVo re-checks
                // exactly what was saved.
                roleGroups = list.ConvertAll(r => r.OfrGrpgId);
            }
        }

        /// <summary>
        /// 列表项：显示报价组名称
        /// </summary>
        private class GroupItem
        {
            public OfrGrpgTbl Group;

            public GroupItem(OfrGrpgTbl group)
            {
                Group = group;
            }

            public override string ToString()
            {
                // Shows the name, plus the description in parentheses when there is one; name X
                // with description Y gives "X (Y)".
                return Group.OfrGrpgNm + (string.IsNullOrEmpty(Group.Dsc) ? "" : " (" + Group.Dsc + ")");
            }
        }
    }
}
