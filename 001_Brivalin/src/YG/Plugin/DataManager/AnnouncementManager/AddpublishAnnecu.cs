/*
 * Collects an announcement in a dialog and, when OK passes every check, builds a YmAnnouncement
 * into Client and closes with DialogResult.OK. Before the form loads, the caller must set
 * TerminalList, TerminalMap, ReceiverIndMap and the BLL service: Load reads TerminalList to build
 * one checkbox per terminal type, and GetPo uses the two maps to turn those boxes and the
 * recipient radios into codes. The LocalEnv.UserInfo.IsBranch value picks which of two radio
 * panels is shown and how the recipient fields are filled. Validation runs as a chain of methods
 * that each return true on error, and each method marks fields through its own error provider.
 * After the first OK click, edits to the fields re-run the empty-field check live.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Plugin;
using Ats.Foundation.Utils;
using Ats.Model.Common;
using Ats.Model.DataManager.StaticData;
using Brivalin.Quariro.Utils.UI.Dialog;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Ats.Model.Order;
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Quariro.Utils.Public.Objects;

namespace Brivalin.YG.Plugin.DataManager.AnnouncementManager
{
    public partial class AddpublishAnnecu : XtraForm
    {
        /// <summary>
        /// Set through the public property; CheckGroup and CheckBranch use it to fetch valid
        /// recipient accounts, so it must be assigned before OK is clicked.
        /// </summary>
        private IAnnouncementManagerBLLService iAnnouncementManagerBLLService;
        /// <summary>
        /// Read only by checkAccount, which looks up a parent code through GetT2.
        /// </summary>
        private Ats.Foundation.Utils.BidirectionalMapping<string, string> superMapType;
        /// <summary>
        /// GetT2 turns a recipient indicator code such as "A" or "B" into the Receiver value GetPo
        /// stores for the all-recipient options.
        /// </summary>
        private Ats.Foundation.Utils.BidirectionalMapping<string, string> receiverIndMap;
        /// <summary>
        /// GetT1 maps a terminal checkbox's display text back to the code joined into
        /// ReceiverTerminalType.
        /// </summary>
        private Ats.Foundation.Utils.BidirectionalMapping<string, string> terminalMap;

        public IAnnouncementManagerBLLService IAnnouncementManagerBLLService
        {
            get { return iAnnouncementManagerBLLService; }
            set { iAnnouncementManagerBLLService = value; }
        }
        /// <summary>
        /// Null until OK succeeds, unless the caller preloads it; after OK it holds the built
        /// announcement.
        /// </summary>
        public YmAnnouncement Client { get; set; }
        private DateTime now = DateTime.Today;
        /// <summary>
        /// English and Chinese message pairs; DisplayCaption supplies the text shown in error marks
        /// and message boxes.
        /// </summary>
        private LanguageObject userexit = new LanguageObject("UserCode Length Must Be Fifteen", "发布人不存在");
        private LanguageObject LOCode = new LanguageObject("UserCode Already Exists", "该发布人没有权限发布公告");
        private LanguageObject LOEmptyComfirm = new LanguageObject("Please Confirm The Information Is Completed", "请再确认信息填写完整！");
        private LanguageObject LOErrorNotEmpty = new LanguageObject("Can't Be Empty", "不能为空");
        private LanguageObject LOErrorNot=new LanguageObject("Can't Be true", "不能大于50个字符");
        private LanguageObject LOError = new LanguageObject("Can't Be true", "不能输入不正确字符");
        /// <summary>
        /// Set by the first checkEmpty call, so the EditValueChanged handlers re-validate only
        /// after the user has tried OK once.
        /// </summary>
        private bool onclick = false;
        private LanguageObject LOAccount=new LanguageObject("Line breaks or semicolons institution code", "换行或者分号隔开机构代码");
        public Ats.Foundation.Utils.BidirectionalMapping<string, string> UserMap { get; set; }
        public Ats.Foundation.Utils.BidirectionalMapping<string, string> SuperMapType
        {
            get { return superMapType; }
            set { superMapType = value; }
        }
        public Ats.Foundation.Utils.BidirectionalMapping<string, string> ReceiverIndMap
        {
            get { return receiverIndMap; }
            set { receiverIndMap = value; }
        }
        /// <summary>
        /// Read by Load; one checkbox is created per entry, and its Itemdisplayname becomes both
        /// the caption and the key for terminalMap.
        /// </summary>
        public List<Adbchoicesvalues> TerminalList { get; set; }
        public Ats.Foundation.Utils.BidirectionalMapping<string, string> TerminalMap
        {
            get { return terminalMap; }
            set { terminalMap = value; }
        }

        /// <summary>
        /// Filled by Load in TerminalList order and read by GetPo to build ReceiverTerminalType.
        /// </summary>
        private IList<CheckEdit> checkList = new List<CheckEdit>();

        private string type;

        public string Type
        {
            get { return type; }
            // Only "Update" and "Add" call setEnable; any other value is stored without touching
            // the controls.
            set
            {
                type = value;
                if (type == "Update")
                {
                    setEnable(false);
                }
                else if (type == "Add")
                {
                    setEnable(true);
                }
            }
        }

        private void setEnable(bool flag)
        {
            // Called off the UI thread, it re-invokes itself on the form's thread through the
            // SimpleB delegate and returns, so the control is only touched from the UI thread.
            if (InvokeRequired)//等待异步
            {
                SimpleB Enable = new SimpleB(setEnable);
                this.Invoke(Enable, new object[] { flag });
                return;
            }

            this.txReceiver.Enabled = false;
        }

        public AddpublishAnnecu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks run in order and stop at the first failure: empty fields, publisher length,
        /// subject length, recipient existence, then checkText. Only the empty-field failure shows
        /// a message box here; the others report through their own error marks or boxes.
        /// </summary>
        private void btOk_Click(object sender, EventArgs e)
        {
            if (!checkEmpty())
            {
                if (!checkpubliser())
                {
                    if (!checkbig())
                    {
                        if (!check())
                        {
                            if (!checkText())
                            {
                                if (Client == null)
                                {
                                    Client = GetPo();
                                }
                                else
                                {
                                    // An existing Client is replaced only when a freshly built
                                    // object differs in some public property value; otherwise the
                                    // caller's instance is kept.
                                    if (!PropertyEquals(Client, GetPo()))
                                    {
                                        Client = GetPo();
                                    }
                                }

                                // Setting DialogResult on a modal form closes it.
                                DialogResult = DialogResult.OK;
                            }
                        }
                    }
                }
            }
            else
            {
                MsgBox.InfoMsgBox(LOEmptyComfirm.DisplayCaption);
            }
        }

        private bool checkText()
        {
            bool eo = false;
            return eo;
        }

        private bool checkAccount()
        {
            bool eo = false;
            if (!string.IsNullOrEmpty(txpubliser.Text.Trim()))
            {
                string account = txpubliser.Text.Trim();
                List<YmClient> yclist=iAnnouncementManagerBLLService.SelectYmClientByAccountAll(account);
                if (yclist.Count == 0)
                {
                    dxErrorProvider2.SetError(txpubliser, userexit.DisplayCaption);
                    eo = true;
                }
                else
                {
                    dxErrorProvider2.ClearErrors();
                    foreach (YmClient ymser in yclist)
                    {
                        if (ymser.ParentCode!=null)
                        {
                            if (superMapType.GetT2(ymser.ParentCode) != "M" && ymser.ParentCode.Length != 3)
                            {
                                dxErrorProvider3.SetError(txpubliser, LOCode.DisplayCaption);
                                eo = true;
                            }
                        }
                        
                    }
                }
                
            }
            return eo;
        }

        /// <summary>
        /// The limit is 50 characters, inclusive; a 51-character subject fails. Uses
        /// dxErrorProvider4, so clearing here leaves the empty-field marks on dxErrorProvider1
        /// untouched.
        /// </summary>
        private bool checkbig()
        {
            bool eo = false;
            if (txsuject.Text.Length > 50)
            {
                dxErrorProvider4.SetError(txsuject, LOErrorNot.DisplayCaption);
                eo = true;
            }
            else
            {
                dxErrorProvider4.ClearErrors();

            }
            return eo;
        }

        private bool checkEmpty()
        {
            // From here on, field edits call back into this method.
            onclick = true;
            // Clears every mark on this provider before re-checking, so fields fixed since the
            // last run lose their marks.
            dxErrorProvider1.ClearErrors();
            bool eo = false;

            if (txsuject != null)
            {
                if (string.IsNullOrEmpty(txsuject.Text.Trim()))
                {
                    dxErrorProvider1.SetError(txsuject, LOErrorNotEmpty.DisplayCaption);
                    eo = true;
                }
            }
            if (txpubliser != null)
            {
                if (string.IsNullOrEmpty(txpubliser.Text.Trim()))
                {
                    dxErrorProvider1.SetError(txpubliser, LOErrorNotEmpty.DisplayCaption);
                    eo = true;
                }
            }
            if (txcontent != null)
            {
                if (string.IsNullOrEmpty(txcontent.Text.Trim()))
                {
                    dxErrorProvider1.SetError(txcontent, LOErrorNotEmpty.DisplayCaption);
                    eo = true;
                }
            }
            // The recipient text is required only for receiver3 or checkEdit2; receiver4 and
            // checkEdit4 also use the text box but are not checked for emptiness here.
            if (receiver3.Checked||checkEdit2.Checked)
            {
                if (txReceiver != null)
                {
                    if (string.IsNullOrEmpty(txReceiver.Text.Trim()))
                    {
                        dxErrorProvider1.SetError(txReceiver, LOErrorNotEmpty.DisplayCaption);
                        eo = true;
                    }

                }
            }
            if (txExpirydate != null)
            {
                if (string.IsNullOrEmpty(txExpirydate.Text.Trim()))
                {
                    dxErrorProvider1.SetError(txExpirydate, LOErrorNotEmpty.DisplayCaption);
                    eo = true;
                }
            }
            return eo;
        }

        /// <summary>
        /// Builds a new announcement from the current field values each time it is called; btOk may
        /// call it twice. It also enables txReceiver for the typed-recipient options.
        /// </summary>
        private YmAnnouncement GetPo()
        {
            YmAnnouncement model = new YmAnnouncement();
            // The same expiry date is stored in two formats, compact digits and dash-separated.
            model.ExpiryDate = txExpirydate.DateTime.ToString("yyyyMMdd");
            model.ExpiryDate2 = txExpirydate.DateTime.ToString("yyyy-MM-dd");
            model.Subject = txsuject.Text.Trim();
            model.Content = txcontent.Text.Trim();
            model.AnnouncementType = "M";
            if (txpubliser.Text.Trim() != null)
            {
                model.Publisher = txpubliser.Text.Trim();
            }
            model.PublisherCode = LocalEnv.UserInfo.GroupName;
            if (model.Publisher!=null)
            {
                model.PublisherType = LocalEnv.UserInfo.RoleName;
                model.PublisherType = LocalEnv.UserInfo.AccountType;
            }
            model.ClosedBy = LocalEnv.UserInfo.UserName;
            // Local time shifted by LocalParams.ADD_ServerTimeTicks, then parsed back with the
            // same pattern to produce the dash-separated copy, so both fields hold the same
            // instant.
            model.PublishTime = DateTime.Now.AddTicks(LocalParams.ADD_ServerTimeTicks).ToString("yyyyMMdd HH:mm:ss");
            model.PublishTime2 = DateTime.ParseExact(model.PublishTime, "yyyyMMdd HH:mm:ss", null).ToString("yyyy-MM-dd HH:mm:ss");
            string receiverValue = "";
            // Codes of checked terminal boxes are joined with "|" in checkList order: boxes
            // mapping to codes 1 and 3 give "1", then "1|3". If none are checked,
            // ReceiverTerminalType is left unset.
            foreach (CheckEdit cmb in checkList)
            {
                if (cmb.Checked)
                {
                    model.ReceiverTerminalType = terminalMap.GetT1(cmb.Text);
                    if (!"".Equals(receiverValue))
                    {
                        model.ReceiverTerminalType = receiverValue + "|" + model.ReceiverTerminalType;

                    }
                    receiverValue = model.ReceiverTerminalType;
                }
            }
            if (LocalEnv.UserInfo.IsBranch == "N")
            {
                // Replaces the PublisherType values assigned above; the final value depends only
                // on IsBranch.
                model.PublisherType = "E";
                if (receiver1.Checked)
                {
                    model.ReceiverInd = "A";
                    model.Receiver = receiverIndMap.GetT2("A");
                }
                else if (receiver2.Checked)
                {
                    model.ReceiverInd = "M";
                    model.Receiver = receiverIndMap.GetT2("M");
                }
                else if (receiver3.Checked)
                {
                    model.ReceiverInd = "C";
                    txReceiver.Enabled = true;
                    // Line breaks and semicolons both become "|". A single code gets a trailing
                    // bar: "A01" becomes "A01|", while "A01;A02" becomes "A01|A02" with none
                    // added.
                    model.Receiver = txReceiver.Text.Replace("\r\n", "|").Replace(";", "|");
                    if (!model.Receiver.Contains("|"))
                    {
                        model.Receiver = model.Receiver + "|";
                    }
                }
                else if (receiver4.Checked)
                {
                    model.ReceiverInd = "S";
                    txReceiver.Enabled = true;
                    model.Receiver = txReceiver.Text.Replace("\r\n", "|").Replace(";", "|");
                    if (!model.Receiver.Contains("|"))
                    {
                        model.Receiver = model.Receiver + "|";
                    }
                }
            }
            else
            {
                 // Defaults used when none of the branch radios is checked.
                 model.PublisherType = "B";
                model.Receiver = "";
                model.ReceiverInd = "B";
          
                
                if (checkEdit1.Checked)
                {
                    model.ReceiverInd = "B";
                    model.Receiver = receiverIndMap.GetT2("B");
                }
                else if (checkEdit2.Checked)
                {
                    txReceiver.Enabled = true;
                    model.ReceiverInd = "D";
                    model.Receiver = txReceiver.Text.Replace("\r\n", "|").Replace(";", "|");
                    if (!model.Receiver.Contains("|"))
                    {
                        model.Receiver = model.Receiver + "|";
                    }
                }
                else if (checkEdit3.Checked)
                {

                    model.ReceiverInd = "I";
                    model.Receiver = receiverIndMap.GetT2("I");
                }
               
                else if (checkEdit4.Checked)
                {
                    txReceiver.Enabled = true;
                    model.ReceiverInd = "F";
                    model.Receiver = txReceiver.Text.Replace("\r\n", "|").Replace(";", "|");
                    if (!model.Receiver.Contains("|"))
                    {
                        model.Receiver = model.Receiver + "|";
                    }
                }
            }
            model.Location = "IXRIDEX";
            return model;
        }

        /// <summary>
        /// 两个对象要相等的条件：这两个对象的每个属性和值都要一样
        /// </summary>
        /// <param name="AObject1"></param>
        /// <param name="AObject2"></param>
        /// <returns>
        /// true    两个对象相等
        /// false   两个对象不相等
        /// </returns>
        public bool PropertyEquals(object AObject1, object AObject2)
        {
            // 如果是同一个引用，必然相等
            if (AObject1 == AObject2)
                return true;
            // 调用对象的Equal方法，判断相等性
            if (object.Equals(AObject1, AObject2)) return true;

            // 如果两个对象有一个为null，则必然不等
            if (AObject1 == null || AObject2 == null)
                return false;

            // 获取对象的属性集，并比较属性数目
            System.Reflection.PropertyInfo[] p1 = AObject1.GetType().GetProperties();
            // Properties are compared by array position, matching pairs only when both arrays list
            // them in the same order.
            System.Reflection.PropertyInfo[] p2 = AObject2.GetType().GetProperties();

            if (p1.Length != p2.Length)
                return false;

            // 逐个地比较对象的属性的类型和值
            for (int i = 0; i < p1.Length; ++i)
            {
                if (p1[i].GetType() != p2[i].GetType())
                    return false;

                object v1 = p1[i].GetValue(AObject1, null);
                object v2 = p2[i].GetValue(AObject2, null);

                // The reference check alone would fail for equal boxed values such as two equal
                // ints, so object.Equals decides value equality.
                if (v1 != v2 && (!object.Equals(v1, v2)))
                {
                    // 两对象的属性类型相同，属性值不相等，那么就是连个对象
                    return false;
                }
            }

            return true;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }




        private void txReceiver_MouseEnter(object sender, EventArgs e)
        {

            // Shows the separator hint while the pointer is over the recipient box; MouseLeave
            // hides it.
            toolTipController1.ShowHint(LOAccount.DisplayCaption, txReceiver, toolTipController1.ToolTipLocation);
        }

        private void txReceiver_MouseLeave(object sender, EventArgs e)
        {
            toolTipController1.HideHint();
        }

        private void txExpirydate_EditValueChanged(object sender, EventArgs e)
        {
            if (onclick)
            {
                checkEmpty();
            }
            // The cutoff is the SystemDate environment value in "yyyyMMdd" form, not the local
            // clock. A date equal to it passes; an earlier one is cleared and reported, and the
            // empty-text guard keeps a cleared value from being compared.
            if(!string.IsNullOrEmpty(txExpirydate.Text.Trim()))
            {
                 string systemDate = Brivalin.Common.LocalEnv.SystemEnv.GetEnvironment("SystemDate");
                DateTime dt=DateTime.ParseExact(systemDate, "yyyyMMdd", null);
                if ( txExpirydate.DateTime.Date < dt)
                {
                    txExpirydate.Text = "";
                    MsgBox.InfoMsgBox("Error",new string []{"ExpirationDate Must Be Greater Than Today ","失效日期必须大于等于今天"}, MessageBoxButtons.OK);
                }
            }
        }

        private void txsuject_Leave(object sender, EventArgs e)
        {
            // Re-checks the subject length as soon as focus leaves the field, before OK is
            // clicked.
            checkbig();
        }

        private void receiver1_CheckedChanged(object sender, EventArgs e)
        {
            // Options that do not use typed recipients disable the box and clear it, so stale
            // codes are not left visible or validated.
            txReceiver.Enabled = false;
            txReceiver.Text = "";
        }

        private void receiver2_CheckedChanged(object sender, EventArgs e)
        {
            txReceiver.Enabled = false;
            txReceiver.Text = "";
        }

        private void receiver3_CheckedChanged(object sender, EventArgs e)
        {
            // Options whose recipients are typed codes enable the box; GetPo then reads its text.
            txReceiver.Enabled = true;
        }

        private void receiver4_CheckedChanged(object sender, EventArgs e)
        {
            txReceiver.Enabled = true;
        }

        private void AddpublishAnnecu_Load(object sender, EventArgs e)
        {
            try
            {
                // "N" shows the receiver1 to receiver4 radios, any other value shows checkEdit1 to
                // checkEdit4; GetPo reads the same set for the same IsBranch value.
                if (LocalEnv.UserInfo.IsBranch == "N")//入金中心
                {
                    tableLayoutPanel4.Controls.Add(panelControl1);
                    panelControl1.Dock = DockStyle.Fill;
                    panelControl1.Visible = true;
                    panelControl2.Visible = false;
                }
                else//分支机构
                {
                    tableLayoutPanel4.Controls.Add(panelControl2);
                    panelControl2.Dock = DockStyle.Fill;
                    panelControl1.Visible = false;
                    panelControl2.Visible = true;
                }
                int paishu = 3;
                // TerminalList is read before the null test below, so a null list throws here and
                // the catch logs it without building any terminal boxes.
                if (TerminalList.Count > 3)
                {
                    // With more than three terminals, the first row of boxes moves up to y = -1,
                    // and the rows holding the receiver area (fourth row of tableLayoutPanel1) and
                    // the terminal row (first row of tableLayoutPanel3) get fixed heights of 90
                    // and 50 to fit a second row.
                    paishu = -1;
                    TableLayoutRowStyleCollection panelControlHead1 = tableLayoutPanel1.RowStyles;
                    TableLayoutRowStyleCollection panelControl11 = tableLayoutPanel3.RowStyles;
                    int hangshu = 1;//后台模块tableLayoutPanel1控件行数
                    int hangshu1 = 1; //入金中心tableLayoutPanel3控件行数
                    foreach (RowStyle RowStyle in panelControlHead1)
                    {
                        if (hangshu == 4)
                        {
                            RowStyle.SizeType = SizeType.Absolute;
                            RowStyle.Height = 90;
                        }
                        hangshu++;
                    }
                    foreach (RowStyle RowStyle1 in panelControl11)
                    {
                        if (hangshu1 == 1)
                        {
                            RowStyle1.SizeType = SizeType.Absolute;
                            RowStyle1.Height = 50;
                        }
                        hangshu1++;
                    }
                }
                int checkedEditValue = 0;
                if (TerminalList != null)
                {
                    labelControl9.Location = new Point(15, 5);
                    int checkWith = 0;
                    int checkWith2 = 0;
                    for (int i = 0; i < TerminalList.Count; i++)
                    {
                        int size = 0;
                        foreach (char c in TerminalList[i].Itemdisplayname)
                        {
                            // Characters in the CJK Unified Ideographs range count as one unit
                            // each; all other characters count a third of a unit, rounded down.
                            if (c >= 0x4e00 && c <= 0x9fa5) size++;
                        }
                        // Width in units: "手机APP" gives 2 + 3/3 = 3 units, 51 pixels. "PC" gives 0
                        // + 2/3 = 0, raised by 2 to 2 units, 34 pixels.
                        checkedEditValue = size + (TerminalList[i].Itemdisplayname.Length - size) / 3;
                        if (checkedEditValue < 3)
                        {
                            checkedEditValue = checkedEditValue + 2;
                        }
                        CheckEdit cb = new CheckEdit();
                        if (i < 3)
                        {
                            cb.Text = TerminalList[i].Itemdisplayname;
                            cb.Width = checkedEditValue * 17;
                            // The first three boxes sit on one row starting at x = 72, each placed
                            // after the accumulated width of those before it; later boxes start a
                            // second row at y = 20 with their own running offset.
                            cb.Location = new Point(checkWith * 17 + 72, paishu);
                            // Names continue from 4 upward in list order.
                            cb.Name = (4 + i).ToString();
                            checkList.Add(cb);
                            checkWith = checkWith + checkedEditValue;
                        }
                        
                        else
                        {
                            cb.Text = TerminalList[i].Itemdisplayname;
                            cb.Width = checkedEditValue * 17;
                            cb.Location = new Point(checkWith2 * 17 + 72, 20);
                            cb.Name = (4 + i).ToString();
                            checkList.Add(cb);
                            checkWith2 = checkWith2 + checkedEditValue;
                        }
                        panelControl3.Controls.Add(cb);
                        this.groupControl2.Dock = DockStyle.Fill;
                        txReceiver.Dock = DockStyle.Fill;
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        private void checkEdit1_CheckedChanged_1(object sender, EventArgs e)
        {
            txReceiver.Enabled = false;
            txReceiver.Text = "";
        }

        private void checkEdit3_CheckedChanged_1(object sender, EventArgs e)
        {
            txReceiver.Enabled = false;
            txReceiver.Text = "";
        }

        private void checkEdit4_CheckedChanged(object sender, EventArgs e)
        {
            txReceiver.Enabled = true;
        }

        private void checkEdit2_CheckedChanged_1(object sender, EventArgs e)
        {
            txReceiver.Enabled = true;
        }

        private void txpubliser_EditValueChanged(object sender, EventArgs e)
        {
            if (onclick)
            {
                checkEmpty();
            }
        }

        private void txsuject_EditValueChanged(object sender, EventArgs e)
        {

            if (onclick)
            {
                checkEmpty();
            }
        }

        private void txcontent_EditValueChanged(object sender, EventArgs e)
        {
            if (onclick)
            {
                checkEmpty();
            }
        }

        private void txReceiver_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            
        }

        private bool pressCtrl = false;
        private void txReceiver_KeyDown(object sender, KeyEventArgs e)
        {
            pressCtrl = e.Control;
        }

        private void txReceiver_EditValueChanged(object sender, EventArgs e)
        {
           
        }

        private bool CheckGroup()
        {
            bool flag = false;

            // Gathers every account listed under any institution, with duplicates skipped, as the
            // set of valid client-group codes.
            List<Institution> insList = iAnnouncementManagerBLLService.queryInstitution("");
            Dictionary<string,string > dic=new Dictionary<string, string>();
            foreach (Institution m in insList)
            {
                if (m.List != null)
                {
                    foreach (YmAccount y in m.List)
                    {
                        if (!dic.ContainsKey(y.Account))
                        {
                            dic.Add(y.Account,y.Account);
                        }
                    }
                }
            }
            flag = CheckExst(dic, new List<string>(){"Client Group ","客户组 "});
            return flag;
        }

        private bool CheckBranch()
        {
            bool flag = false;
            Dictionary<string, string> dic = new Dictionary<string, string>();

            // Every member account returned becomes a valid branch code.
            List<YmAccount> memList=iAnnouncementManagerBLLService.queryMember("");
            foreach (YmAccount y in memList)
            {
                if (!dic.ContainsKey(y.Account))
                {
                    dic.Add(y.Account, y.Account);
                }
            }

            flag = CheckExst(dic, new List<string>() { "Branch ", "分支机构 " });
            return flag;
        }

        /// <summary>
        /// Returns true, after listing the unknown codes in a message box, when any code typed in
        /// txReceiver is not a key of dic. Returns false when dic or tips is null, when tips has
        /// fewer than two entries, or when the box is empty.
        /// </summary>
        private bool  CheckExst(Dictionary<string,string> dic,List<string> tips)
        {
            bool flag = false;
            if (dic==null||tips==null)
            {
                return flag;
            }
            if (tips.Count<2)
            {
                return flag;
            }
            List<string> sb=new List<string>();

            if (!string.IsNullOrEmpty(txReceiver.Text.Trim()))
            {
                string accounts = txReceiver.Text.Replace("\r\n", "|").Replace(";", "|");
                // Split keeps empty segments, so a trailing semicolon or a blank line yields an
                // empty code that is looked up like any other.
                string[] arr = accounts.Split('|');
                foreach (string key in arr)
                {
                    if (!dic.ContainsKey(key))
                    {
                        sb.Add(key);
                    }
                }
                string temp = "";
                if (sb.Count != 0)
                {
                    foreach (string ss in sb)
                    {
                        // Each unknown code is followed by a comma: missing X1 and X2 give
                        // "X1,X2," in the message.
                        temp = temp + ss + ",";
                    }
                    MsgBox.InfoMsgBox(new LanguageObject(tips[0] + temp + "is not exit", tips[1] + temp + "不存在").DisplayCaption);
                    flag = true;
                }
                else
                {
                    flag = false;
                }

            }

            return flag;
        }

        /// <summary>
        /// Server lookups run only for the typed-code option that matches the user's side:
        /// checkEdit2 for branch users, receiver3 for the rest. receiver4 and checkEdit4 codes are
        /// not verified.
        /// </summary>
        private bool check()
        {
            bool flag = false;
            string account = LocalEnv.UserInfo.MemberCode;
            bool isBranch = ("Y".Equals(LocalEnv.UserInfo.IsBranch));
            if (checkEdit2.Checked)
            {
                if (isBranch)
                {
                    flag = CheckGroup();
                }
            }
            if (receiver3.Checked)
            {
                if (!isBranch)
                {
                    flag = CheckBranch();
                }
            }
            return flag;
        }

        private void txpubliser_Leave(object sender, EventArgs e)
        {
            // Marks an over-long publisher when focus leaves the field; the result is used only on
            // OK.
            checkpubliser();
        }

        /// <summary>
        /// Returns true to block saving when the publisher is longer than 15 characters, whether
        /// or not it matches the pattern. The mark is shown only through dxErrorProvider6.
        /// </summary>
        private bool checkpubliser()
        {
            bool eo = false;
            Regex reg = new Regex("^[^_][a-zA-Z0-9_一-龥]*[^_]${6}");
            // The regex is applied to the trimmed text but the length to the raw text, so leading
            // or trailing spaces count toward the limit of 15.
            if (!reg.IsMatch(txpubliser.Text.Trim()) || txpubliser.Text.Length > 15)
            {
                if (txpubliser.Text.Length > 15)
                {
                    dxErrorProvider6.SetError(txpubliser, LOError.DisplayCaption);
                    eo = true;
                }
                else
                {
                    // ClearErrors removes every mark held by dxErrorProvider6, which no other
                    // check uses.
                    dxErrorProvider6.ClearErrors();
                }
            }
            else
            {
                dxErrorProvider6.ClearErrors();

            }
            return eo;
        }
       
    }
}
