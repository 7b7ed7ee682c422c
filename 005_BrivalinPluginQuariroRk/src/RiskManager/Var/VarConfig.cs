/*
 * Lets the user edit a stored position configuration and save it as a new record. The Load handler
 * fills the combo boxes from a quote-type choice list and fixed code/display maps, then calls
 * setControl to copy the caller's Varposconfig into the controls. Saving runs checkEmpty and then
 * checkThree on the UI thread. It then builds a new Varposconfig from the controls and inserts it
 * through IVarBLLService on a pool thread. On success it raises ConfigChanged with that object and
 * closes the form. The caller must set iAdbChoices, Varposconfig and IVarBLLService before the
 * form loads or saves.
 */
using Brivalin.Common;
using Brivalin.Common.Data;
using static Brivalin.Common.LocalEnv;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Dialog;
using Ats.Foundation.Utils;
using Ats.Model;
using Ats.Model.Common;
using Ats.Model.RiskManager;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.Var
{
    public partial class VarConfig : XtraForm
    {
        /// <summary>
        /// Dimension check edits that setControl ticks from the stored grouping string. The list is
        /// only built in the Load handler, so setControl with a non-null config can't run before
        /// Load.
        /// </summary>
        List<Control> Control;
        /// <summary>
        /// The four horizon check boxes that setControl ticks from VarSamplesize. They are also
        /// built in Load.
        /// </summary>
        List<Control> Control2;
        public VarConfig()
        {
            InitializeComponent();
            // Row 0 of the outer table holds groupControl1, so a zero height hides that whole
            // group.
            tableLayoutPanel1.RowStyles[0].Height = 0;
            // All four spin edits share one Leave handler, and that handler does nothing.
            txlevel1.Leave += txlevel1_Leave;
            txlevel2.Leave += txlevel1_Leave;
            txlevel3.Leave += txlevel1_Leave;
            txlevel4.Leave += txlevel1_Leave;
            this.FormClosed += VarConfig_FormClosed;
        }

        private void VarConfig_FormClosed(object sender, FormClosedEventArgs e)
        {   
            // Drops the grouping string built by checkThree and clears the marks on all five error
            // providers, so no validation state from this session stays on the instance.
            temp = new System.Text.StringBuilder();
            dxErrorProvider1.ClearErrors();
            dxErrorProvider2.ClearErrors();
            dxErrorProvider3.ClearErrors();
            dxErrorProvider4.ClearErrors();
            dxErrorProvider5.ClearErrors();
        }

        /// <summary>
        /// Saves through Insert_Varposconfig, which is called on a pool thread.
        /// </summary>
        public IVarBLLService IVarBLLService { get; set; }

        /// <summary>
        /// Supplies the "QuoteType" choice list that Load puts into QuoteTypesMap.
        /// </summary>
        public IAdbChoices iAdbChoices { get; set; }

        /// <summary>
        /// The configuration Load passes to setControl. A null value leaves the controls at their
        /// designer defaults.
        /// </summary>
        public Varposconfig Varposconfig { get; set; }

        /// <summary>
        /// Each map pairs a stored code (T1) with display text (T2). The combos show T2, setControl
        /// converts T1 to T2, and save converts back with GetT1.
        /// </summary>
        public BidirectionalMapping<string, string> QuoteTypesMap = new BidirectionalMapping<string, string>();
        public BidirectionalMapping<string, string> IRMap = new BidirectionalMapping<string, string>();
        public BidirectionalMapping<string, string> FxVolMap = new BidirectionalMapping<string, string>();
        public BidirectionalMapping<string, string> MethodMap = new BidirectionalMapping<string, string>();
        /// <summary>
        /// Stays false while the controls are filled in code, so the CheckedChanged handlers don't
        /// show their "select at least one" message during loading.
        /// </summary>
        bool isInit = false;
        /// <summary>
        /// Holds the '|'-joined captions of the checked dimension boxes. checkThree rebuilds it,
        /// and the save handler reads it as DimensionGroupby, so checkThree must run before the
        /// save.
        /// </summary>
        System.Text.StringBuilder temp = new System.Text.StringBuilder();
        /// <summary>
        /// Two-language message pairs. The validators show their DisplayCaption.
        /// </summary>
        LanguageObject LOEmptyComfirm = new LanguageObject("Please Confirm The Information Is Completed", "请再确认信息填写完整！");
        LanguageObject LOErrorNotEmpty = new LanguageObject("Can't Be Empty", "不能为空");
        LanguageObject LOErrorNotzero = new LanguageObject("Can't Be ZERO", "不能为0");
        LanguageObject LOErrorNothunred = new LanguageObject("Can't Be hunred", "不能大于等于100");
        LanguageObject LOErrorNotone = new LanguageObject("Can't Be Empty", "必须小于100%");
        LanguageObject LOErrorNotold = new LanguageObject("Can't Be Empty", "左边值必须小于右边值");

        private void PositionConfig_Load(object sender, EventArgs e)
        {
            isInit = false;
            // The internal value is the code that gets stored, and the display name is what the FX
            // spot and FX swap combos list.
            List<Adbchoicesvalues> quoteTypes = iAdbChoices.GetAdbchoicesvalues("QuoteType");

            if (quoteTypes != null && quoteTypes.Count > 0)
            {
                foreach (var m in quoteTypes)
                {
                    QuoteTypesMap.Add(m.Internalvalue, m.Itemdisplayname);
                }
            }
            // IR and FX volatility each offer a single "R" option, and the save handler writes "R"
            // for both whatever is selected.
            IRMap.Add("R", "Defined Curves with Deal");
            FxVolMap.Add("R", "Defined Curves with Deal");
            MethodMap.Add("H", "Historical Simulation");


            cbFXSwap.Properties.Items.Clear();
            cbFXSwap.Properties.Items.AddRange(QuoteTypesMap.GetAllT2());

            cbFXSport.Properties.Items.Clear();
            cbFXSport.Properties.Items.AddRange(QuoteTypesMap.GetAllT2());

            cbIR.Properties.Items.Clear();
            cbIR.Properties.Items.AddRange(IRMap.GetAllT2());
            // Selecting index 0 shows the only item, so checkEmpty never finds this combo empty.
            cbIR.SelectedIndex = 0;

            cbFXVol.Properties.Items.Clear();
            cbFXVol.Properties.Items.AddRange(FxVolMap.GetAllT2());
            cbFXVol.SelectedIndex = 0;

            comMethodology.Properties.Items.Clear();
            comMethodology.Properties.Items.AddRange(MethodMap.GetAllT2());

            comReportCcy.Properties.Items.Clear();
            // The report currency combo offers only these two codes. Its text is stored as it is,
            // with no map.
            comReportCcy.Properties.Items.AddRange(new object[] { "USD", "CNY" });

            Control = new List<Control>();
            // Each box is checked or cleared on its own in setControl, so the order of this list
            // has no effect.
            Control.Add(ckPortfolio2);Control.Add(ckPair2);Control.Add(ckTypeofIns2);Control.Add(ckPortfolio2);Control.Add(ckCounterparty2);Control.Add(ckStrategies2);Control.Add(ckCountry2);Control.Add(ckArea2);Control.Add(ckCountryArea);
            Control2 = new List<Control>();
            Control2.Add(checkBox1);Control2.Add(checkBox2);Control2.Add(checkBox3);Control2.Add(checkBox4);

            // Runs last because setControl iterates the two lists above and expects the combos to
            // already hold their display items.
            setControl(Varposconfig);
        }

        public void setControl(object obj)
        {
            // When the call comes from a non-UI thread, it is re-dispatched to the UI thread
            // through Invoke with the same argument, and that call does the work.
            if (InvokeRequired)
            {
                SimpleObj cl = new SimpleObj(setControl);
                Invoke(cl, new object[] { obj });
            }
            else
            {
                // Any argument that is not a Varposconfig skips all control updates and only sets
                // isInit.
                Varposconfig varposconfig = obj as Varposconfig;
                if (varposconfig != null)
                {
                    comReportCcy.Text = varposconfig.DimensionCcy;
                    // An empty grouping string leaves every grouping box unchecked.
                    string[] DimensionGroupby = string.IsNullOrEmpty(varposconfig.DimensionGroupby) ? new string[0] : varposconfig.DimensionGroupby.Split('|');
                    // Each box is cleared first and checked if its caption contains any stored
                    // token. For example, the grouping "Portfolio|Counterparty" checks every box
                    // whose text contains either word.
                    foreach (var c in Control)
                    {
                        CheckEdit o= c as CheckEdit;o.Checked = false;
                        for (int i = 0; i < DimensionGroupby.Length; i++)
                        {
                            if (o.Text.Contains(DimensionGroupby[i]))
                            {
                                o.Checked = true; break;
                            }
                        }
                    }
                    //VarHorizon
                    //替换M Y
                    string[] VarMethodReportingDaily = varposconfig.VarSamplesize.Split('|');
                    // Stored horizons are compact, so a space is put before M and Y before
                    // matching. For example, "6M" becomes "6 M" and "1Y" becomes "1 Y", which
                    // match the captions that the save handler shortens back again.
                    foreach (var s in Control2)
                    {
                        CheckBox o =s as CheckBox;o.Checked = false;
                        for (int i = 0; i < VarMethodReportingDaily.Length; i++)
                        {
                            if (o.Text.Contains(VarMethodReportingDaily[i].Replace("M"," M").Replace("Y", " Y")))
                            {
                                o.Checked = true; break;
                            }
                        }
                    }
                    // The first four '|' parts go into txlevel1 to txlevel4 in order. Further
                    // parts are ignored, and with fewer parts the later spin edits keep their
                    // current text.
                    string[] level = varposconfig.VarConfidencelevel.Split('|');
                    for (int i = 0; i < level.Length; i++)
                    {
                        // For example, "95|99" fills txlevel1 with 95 and txlevel2 with 99, and
                        // leaves txlevel3 and txlevel4 as they were.
                        if (i == 0) txlevel1.Text = level[i]; 
                        else if(i == 1) txlevel2.Text = level[i];
                        else if(i == 2) txlevel3.Text = level[i];
                        else if(i == 3) txlevel4.Text = level[i];
                    }
                    //FX Spot
                    if (varposconfig.DatasourceFxspot != null) cbFXSport.Text = QuoteTypesMap.ContainsT1(varposconfig.DatasourceFxspot) ? QuoteTypesMap.GetT2(varposconfig.DatasourceFxspot) : varposconfig.DatasourceFxspot;
                        //Forward Market
                    if (varposconfig.DatasourceFxswap != null) cbFXSwap.Text = QuoteTypesMap.ContainsT1(varposconfig.DatasourceFxswap) ? QuoteTypesMap.GetT2(varposconfig.DatasourceFxswap) : varposconfig.DatasourceFxswap;
                        //IR Curves
                    if (varposconfig.DatasourceIr != null) cbIR.Text = QuoteTypesMap.ContainsT1(varposconfig.DatasourceIr) ? QuoteTypesMap.GetT2(varposconfig.DatasourceIr) : varposconfig.DatasourceIr;
                        //FX Volatility
                    if (varposconfig.DatasourceFxvol != null) cbFXVol.Text = QuoteTypesMap.ContainsT1(varposconfig.DatasourceFxvol) ? QuoteTypesMap.GetT2(varposconfig.DatasourceFxvol) : varposconfig.DatasourceFxvol;
                        //Var Methodology
                    if (varposconfig.VarMethod != null) comMethodology.Text =  MethodMap.ContainsT1(varposconfig.VarMethod) ? MethodMap.GetT2(varposconfig.VarMethod) : varposconfig.VarMethod;
                    // This assigns the same value already set at the top of the block.
                    comReportCcy.Text = varposconfig.DimensionCcy;
                    //报表输出时间
                    if(string.IsNullOrEmpty(varposconfig.SystembatchTime))
                    {
                        // The "12:00" default is written back into the caller's object as well as
                        // shown in the combo.
                        varposconfig.SystembatchTime = "12:00";
                    }
                    cbStartTime.Text = varposconfig.SystembatchTime;
                }
                // From here on, unchecking the last horizon or dimension box prompts the user.
                isInit = true;
            }
        }

        public delegate void Config(Varposconfig po);
        /// <summary>
        /// Raised on the UI thread only after a successful insert. Subscribers receive the newly
        /// built object, not the one passed in.
        /// </summary>
        public event VarConfig.Config ConfigChanged;

        /// <summary>
        /// Handles both toolbar buttons. checkEmpty runs first, and checkThree, which rebuilds
        /// temp, only runs when no field is empty. The insert then runs on a pool thread while the
        /// controls are read and the result is shown on the UI thread. Any exception is only
        /// written to the log.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //判断填充项
            if (!checkEmpty() && !checkThree())
            {
                // The insert runs on a thread-pool thread; the controls are read and the result is
                // shown on the UI thread. Any exception is only written to the log, and the user
                // sees no message for it.
                ThreadPoolHelper.QueueUserWorkItem((o) =>
                {
                    try
                    {
                        // The new object is filled inside Invoke because the controls may only be
                        // read on the UI thread.
                        Varposconfig input = new Varposconfig();
                        Invoke((MethodInvoker)delegate
                        {
                        // This value is replaced further down by comReportCcy's text, which is the
                        // one saved.
                        input.DimensionCcy = cbReportCur.Text;
                        // Uses the grouping string that checkThree just built in this same click.
                        input.DimensionGroupby = temp.ToString();
                        StringBuilder VarHorizon = new StringBuilder();
                        if (checkBox1.Checked)
                        {
                            if (VarHorizon.Length != 0)
                            {
                                VarHorizon.Append("|");
                            }
                            // The first three characters of the caption, with spaces removed, are
                            // stored. For example, a caption starting "6 M" gives "6M". Checked
                            // boxes are joined with '|' in box order.
                            VarHorizon.Append(checkBox1.Text.Substring(0, 3).Replace(" ", ""));
                        }
                        if (checkBox2.Checked)
                        {
                            if (VarHorizon.Length != 0)
                            {
                                VarHorizon.Append("|");
                            }
                            VarHorizon.Append(checkBox2.Text.Substring(0, 3).Replace(" ", ""));
                        }
                        if (checkBox3.Checked)
                        {
                            if (VarHorizon.Length != 0)
                            {
                                VarHorizon.Append("|");
                            }
                            VarHorizon.Append(checkBox3.Text.Substring(0, 3).Replace(" ", ""));
                        }
                        if (checkBox4.Checked)
                        {
                            if (VarHorizon.Length != 0)
                            {
                                VarHorizon.Append("|");
                            }
                            VarHorizon.Append(checkBox4.Text.Substring(0, 3).Replace(" ","")) ;
                        }
                        input.VarSamplesize = VarHorizon.ToString();
                        StringBuilder level = new StringBuilder();
                        // This compares the empty string with the control object itself, so the
                        // condition holds and all four spin values are appended every time.
                        if (!"".Equals(txlevel1))
                        {
                            if (level.Length != 0)
                            {
                                level.Append("|");
                            }
                            // Removing "%" and ".00" shortens whole numbers. For example, "99.00%"
                            // becomes "99", while "97.50" stays "97.50".
                            level.Append(txlevel1.Text.Replace("%","").Replace(".00",""));
                        }
                        if (!"".Equals(txlevel2))
                        {
                            if (level.Length != 0)
                            {
                                level.Append("|");
                            }
                            level.Append(txlevel2.Text.Replace("%", "").Replace(".00", ""));
                        }
                        if (!"".Equals(txlevel3))
                        {
                            if (level.Length != 0)
                            {
                                level.Append("|");
                            }
                            level.Append(txlevel3.Text.Replace("%", "").Replace(".00", ""));
                        }
                        if (!"".Equals(txlevel4))
                        {
                            if (level.Length != 0)
                            {
                                level.Append("|");
                            }
                            level.Append(txlevel4.Text.Replace("%", "").Replace(".00", ""));
                        }
                        input.VarConfidencelevel =level.ToString();
                        // This value is overwritten below by the methodology combo's code, looked
                        // up through MethodMap.
                        input.VarMethod = "H";
                        input.VarUnit = "PL";
                        // The location comes from the "Location" environment setting.
                        input.Location = SystemEnv.GetEnvironment("Location");
                        input.Iscurrent = "Y";
                        //FX Spot
                        input.DatasourceFxspot =QuoteTypesMap.GetT1(cbFXSport.Text.Trim());
                        //Forward Market
                        input.DatasourceFxswap = QuoteTypesMap.GetT1(cbFXSwap.Text.Trim());
                        //IR Curves
                        input.DatasourceIr = "R";
                        //FX Volatility
                        input.DatasourceFxvol = "R";
                        //Var Methodology
                        input.VarMethod = MethodMap.GetT1(comMethodology.Text.Trim());
                        input.DimensionCcy = comReportCcy.Text.Trim();
                        //报表输出时间
                        input.SystembatchTime = cbStartTime.Text;
                        // Uses the same "12:00" fallback as setControl, so an empty start time is
                        // never saved.
                        if (string.IsNullOrEmpty(input.SystembatchTime))
                        {
                            input.SystembatchTime = "12:00";
                        }
                        // Horizon, unit, current flag and the IR and volatility sources are fixed
                        // values, not read from the form.
                        input.VarHorizon = "1";
                        });
                        // Runs on the pool thread. The UI stays responsive while the insert is in
                        // progress.
                        bool result = IVarBLLService.Insert_Varposconfig(input);
                        Invoke((MethodInvoker)delegate
                        {
                        if (result)
                        {
                            ConfigChanged?.Invoke(input);
                            MsgBox.InfoMsgBox("Info",new string[] { "Update Success!", "更新成功!" });
                            // Closing raises FormClosed, which resets temp and the error marks.
                            Close();
                        }
                        else
                        {
                            MsgBox.InfoMsgBox("Info", new string[] { "Update fail!", "更新失败!" });
                        }
                        });
                    }
                    catch (Exception ex)
                    {
                        // Only the message is logged, and no dialog is shown. A failure inside
                        // either Invoke block also ends up here.
                        LogHelper.Error(ex.Message);
                    }

                });
            }
        }
        /// <summary>
        /// Rebuilds temp from the checked dimension boxes and returns true, after showing a
        /// message, when more than three are checked. With none checked, temp is empty, the split
        /// below yields one empty part, and the check passes.
        /// </summary>
        private bool checkThree()
        {
            bool result = false;
            temp = new System.Text.StringBuilder();
            if (ckPortfolio2.Checked)
            {
                
                if (temp.Length != 0)
                {
                    temp.Append("|");
                }
                temp.Append(ckPortfolio2.Text);
            }
            if (ckPair2.Checked)
            {
                if (temp.Length != 0)
                {
                    temp.Append("|");
                }
                temp.Append(ckPair2.Text);
            }
            if (ckTypeofIns2.Checked)
            {
                if (temp.Length != 0)
                {
                    temp.Append("|");
                }
                temp.Append(ckTypeofIns2.Text);
            }
            if (ckCounterparty2.Checked)
            {
                if (temp.Length != 0)
                {
                    temp.Append("|");
                }
                temp.Append(ckCounterparty2.Text);
            }
            if (ckStrategies2.Checked)
            {
                if (temp.Length != 0)
                {
                    temp.Append("|");
                }
                temp.Append(ckStrategies2.Text);
            }
            if (ckCountry2.Checked)
            {
                if (temp.Length != 0)
                {
                    temp.Append("|");
                }
                temp.Append(ckCountry2.Text);
            }
            if (ckArea2.Checked)
            {
                if (temp.Length != 0)
                {
                    temp.Append("|");
                }
                temp.Append(ckArea2.Text);
            }
            if (ckCountryArea.Checked)
            {
                if (temp.Length != 0)
                {
                    temp.Append("|");
                }
                temp.Append(ckCountryArea.Text);
            }
            // For example, four boxes checked gives "A|B|C|D", which splits into 4 parts and
            // blocks the save. Three boxes gives 3 parts, which is allowed.
            string[] rows = temp.ToString().Split('|');
            if (rows.Length > 3)
            {
                result = true;
                MsgBox.InfoMsgBox("Info", new string[] { "No more than 3 dimensions, please change!", "不能超过3个维度，请修改！" });
            }
            return result;
        }
        /// <summary>
        /// Marks each required control on dxErrorProvider1 and returns true if any mark was set.
        /// Only this provider's marks block a save. The range and order marks set by
        /// txlevel1_EditValueChanged on providers 2 to 5 do not.
        /// </summary>
        private bool checkEmpty()
        {
            // Clearing first means a field corrected since the last click loses its old mark.
            dxErrorProvider1.ClearErrors();
            bool result = false;
            List<Control> controls = new List<Control>();
            controls.Add(cbFXSport);controls.Add(cbFXSwap);controls.Add(cbFXVol);controls.Add(cbIR);
            controls.Add(comReportCcy);controls.Add(comMethodology);
            controls.Add(txlevel1);controls.Add(txlevel2);controls.Add(txlevel3);controls.Add(txlevel4);
            foreach (var control in controls)
            {
                // ComboBoxEdit and SpinEdit both derive from TextEdit, so every control in the
                // list gets this empty-text test.
                if (control is TextEdit)
                {
                    TextEdit te = control as TextEdit;
                    if (te != null)
                    {
                        if (string.IsNullOrEmpty(te.Text.Trim()))
                        {
                            dxErrorProvider1.SetError(control, LOErrorNotEmpty.DisplayCaption); result = true;
                        }
                    }
                }
                if (control is ComboBoxEdit)
                {
                    ComboBoxEdit cb = control as ComboBoxEdit;
                    if (cb != null)
                    {
                        if (string.IsNullOrEmpty(cb.Text.Trim()))
                        {
                            dxErrorProvider1.SetError(control, LOErrorNotEmpty.DisplayCaption); result = true;
                        }
                    }
                }
                if (control is SpinEdit)
                {
                    SpinEdit sp = control as SpinEdit;
                    if (sp != null)
                    {
                        // Spin values must fall strictly between 0 and 100. For example, 0 gets
                        // the "not zero" mark, and 100 or 120 gets the "not 100 or more" mark.
                        if (Convert.ToDecimal(sp.Text.Trim()).CompareTo(0) == 0)
                        {
                            dxErrorProvider1.SetError(control, LOErrorNotzero.DisplayCaption); result = true;
                        }
                        else if (Convert.ToDecimal(sp.Text.Trim()).CompareTo(100) >= 0)
                        {
                            dxErrorProvider1.SetError(control, LOErrorNothunred.DisplayCaption); result = true;
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Handles edits in all four spin edits and re-checks all four together. Each value of 100
        /// or more is marked on its own provider, and a smaller value clears that provider. An
        /// empty box stays at -1 and is left out of the order checks.
        /// </summary>
        private void txlevel1_EditValueChanged(object sender, EventArgs e)
        {
            //因为超过100可能无值，所以这里限制。之前的控件设置了最大值但是无效
            //判断四种之前的值是否增加
            string txvalue1, txvalue2, txvalue3, txvalue4;
            decimal level1 = -1;
            decimal level2 = -1;
            decimal level3 = -1;
            decimal level4 = -1;
            txvalue1 = txlevel1.Text;
            if (!string.IsNullOrEmpty(txvalue1))
            {
                level1 = Convert.ToDecimal(txvalue1);
                if (level1 >= 100)
                {
                    dxErrorProvider2.SetError(txlevel1, LOErrorNotone.DisplayCaption);
                }
                else
                    dxErrorProvider2.ClearErrors();
            }
            txvalue2 = txlevel2.Text;
            if (!string.IsNullOrEmpty(txvalue2))
            {
                level2 = Convert.ToDecimal(txvalue2);
                if (level2 >= 100)
                {
                    dxErrorProvider3.SetError(txlevel2, LOErrorNotone.DisplayCaption);
                }
                else
                    dxErrorProvider3.ClearErrors();
            }
            txvalue3 = txlevel3.Text;
            if (!string.IsNullOrEmpty(txvalue3))
            {
                level3 = Convert.ToDecimal(txvalue3);
                if (level3 >= 100)
                {
                    dxErrorProvider4.SetError(txlevel3, LOErrorNotone.DisplayCaption);
                }
                else
                    dxErrorProvider4.ClearErrors();
            }
            txvalue4 = txlevel4.Text;
            if (!string.IsNullOrEmpty(txvalue4))
            {
                level4 = Convert.ToDecimal(txvalue4);
                if (level4 >= 100)
                {
                    dxErrorProvider5.SetError(txlevel4, LOErrorNotone.DisplayCaption);
                }
                else
                    dxErrorProvider5.ClearErrors();
            }
            // Filled levels must strictly increase from left to right. For example, 95, 99, 97.5
            // marks txlevel3, because 97.5 is not above 99. These marks are set after the range
            // clears, so they stay in place.
            if (level1 > 0 && level2 > 0)
            {
                if (level2 <= level1)
                    dxErrorProvider3.SetError(txlevel2, LOErrorNotold.DisplayCaption);
            }
            if (level2 > 0 && level3 > 0)
            {
                if (level3 <= level2)
                    dxErrorProvider4.SetError(txlevel3, LOErrorNotold.DisplayCaption);
            }
            if (level3 > 0 && level4 > 0)
            {
                if (level4 <= level3)
                    dxErrorProvider5.SetError(txlevel4, LOErrorNotold.DisplayCaption);
            }
        }

        /// <summary>
        /// Shared by all four horizon boxes. After loading, unchecking the last one shows a message
        /// but leaves it unchecked.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (isInit)
            {
                if (!checkBox1.Checked && !checkBox2.Checked && !checkBox3.Checked && !checkBox4.Checked)
                {
                    MsgBox.InfoMsgBox("Info", new string[] { "At least one item should be selected!", "至少需选中一项！" });
                }
            }
        }

        /// <summary>
        /// Shared by all eight dimension boxes. After loading, unchecking the last one only prompts
        /// the user, and the save still goes through.
        /// </summary>
        private void ckPortfolio2_CheckedChanged(object sender, EventArgs e)
        {
            if (isInit)
            {
                if (!ckPortfolio2.Checked && !ckPair2.Checked && !ckTypeofIns2.Checked && !ckCounterparty2.Checked && !ckStrategies2.Checked && !ckCountry2.Checked && !ckArea2.Checked && !ckCountryArea.Checked)
                {
                    MsgBox.InfoMsgBox("Info", new string[] { "At least one item should be selected!", "至少需选中一项！"});
                }
            }
        }


        /// <summary>
        /// Has no body.
        /// </summary>
        private void txlevel1_KeyPress(object sender, KeyPressEventArgs e)
        {
          
        }

        /// <summary>
        /// Attached to the Leave event of all four spin edits in the constructor. It does nothing.
        /// </summary>
        private void txlevel1_Leave(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Wired to EditValueChanging on all four spin edits. It accepts every change.
        /// </summary>
        private void txlevel4_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            
        }

    }
}
