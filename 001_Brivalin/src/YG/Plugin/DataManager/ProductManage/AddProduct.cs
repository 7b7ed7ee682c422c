/*
 * A modal dialog for creating or editing one trading product: the main record (YgSymbol), its
 * attached settings (YgSymbolFx) and a grid of term rows with margin values (YgSymbolFxmv). The
 * caller sets the service, the lookup maps, Type and, for an update, the records before the form
 * shows. When gridControl1 loads, the combo boxes are filled from the service and, in Update mode,
 * Interface copies the records into the controls and multiplies the fractions by 100 for display.
 * The OK button checks for empty fields and duplicate keys and requires a confirmed trading
 * schedule. getYgSymbol then writes the controls back into the same objects, dividing the percents
 * by 100, and the form closes with DialogResult.OK. btnTradetime builds a weekly schedule from the
 * Tradetime dialog and serializes it into pricingTime, which getYgSymbol copies to
 * YgSymbolFx.PricingTime.
 */
using Ats.DAL.Interface;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Dialog;
using Ats.Model.YG;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ats.Foundation.Utils;
using System.Linq;
using Ats.Model.DataManager.StaticData;
using Brivalin.Common;
using Ats.Model.DataManager.Query;
using Ats.Model.Blender;
using Ats.Foundation.Condition;
using DevExpress.XtraEditors.Controls;
using Ats.Foundation.Utils.Condition;
using Ats.Foundation.Message;

namespace  Brivalin.YG.Plugin.DataManager.ProductManage
{
    /// <summary>
    /// 添加产品
    /// </summary>
    public class AddProduct : DevExpress.XtraEditors.XtraForm
    {
        #region 字段属性

        /// <summary>
        /// 产品定价交易时点
        /// </summary>
        public string pricingTime;
        /// <summary>
        /// 赋予交易时间，O-FOR只传openTime 
        /// </summary>
        public string openTime;
        /// <summary>
        /// 赋予交易时间，O-FOR只传closeTime
        /// </summary>
        public string closeTime;
        /// <summary>
        /// Rebuilt from the Tradetime dialog's rows each time that dialog returns OK, then
        /// serialized into pricingTime.
        /// </summary>
        public List<WeekTime> timeList = new List<WeekTime>();//定价交易时点
        /// <summary>
        /// Built from the same row strings as timeList, so it holds the same slots, and is
        /// serialized into firstTime.
        /// </summary>
        public List<WeekTime> timeList1 = new List<WeekTime>();//首页交易时点
        // 币种
        YgCurrency ygCurrency;

        // 类型 Add:新增 Update:更新
        private string type;
        /// <summary>
        /// Starts empty for an add; the caller can replace it through YgSymbol. getYgSymbol writes
        /// into whatever object is held here, so a caller-supplied record has its own fields
        /// changed.
        /// </summary>
        private YgSymbol ygSymbol = new YgSymbol();

        /// <summary>
        /// 交易产品
        /// </summary>
        public YgSymbol YgSymbol
        {
            get { return ygSymbol; }
            set
            {
                this.ygSymbol = value;
            }
        }

        private YgSymbolFx ygSymbolFx = new YgSymbolFx();
        /// <summary>
        /// 附属信息
        /// </summary>
        public YgSymbolFx YgSymbolFx
        {
            get { return ygSymbolFx; }
            set
            {
                this.ygSymbolFx = value;
            }
        }
        public YgCurrency YgCurrency
        {
            get { return ygCurrency; }
            set
            {
                this.ygCurrency = value;

            }
        }

        /// <summary>
        /// Term rows bound to the grid. While the form is open MarginValue holds a percent, for
        /// example 5 for five percent. getYgSymbol divides it by 100 before the dialog returns.
        /// tList mirrors the Term values so that duplicates can be refused.
        /// </summary>
        private List<YgSymbolFxmv> list = new List<YgSymbolFxmv>();
        /// <summary>
        /// 附属信息
        /// </summary>
        public List<YgSymbolFxmv> YgSymbolFxmvList
        {
            get { return list; }
            set
            {
                this.list = value;
            }
        }

        /// <summary>
        /// 类型 Add:新增 Update:更新
        /// </summary>
        public string Type
        {
            get { return type; }
            set
            {
                this.type = value;
                // The setter touches controls, so it relies on InitializeComponent having run in
                // the constructor. "Add" enables the two name boxes. Any other value disables the
                // pair, resource group, symbol code and both names, so the key of an existing
                // product cannot be edited. Other methods compare against "Update" explicitly, so
                // a value that is neither word only disables fields and takes neither mode's path.
                if (this.type == "Add")
                {
                    SymbolCNTE.Enabled = true;
                    SymbolENTE.Enabled = true;
                }
                else
                {
                    RelePairCBE.Enabled = false;
                    ResourceGroupCBE.Enabled = false;
                    SymbolTE.Enabled = false;
                    SymbolCNTE.Enabled = false;
                    SymbolENTE.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Caption that checkEmpty places on every required control it finds blank.
        /// </summary>
        Brivalin.Quariro.Utils.Public.Objects.LanguageObject LOErrorNotEmpty = new LanguageObject("Can't Be Empty", "不能为空");

        /// <summary>
        /// Used for every lookup, count and pair query in this form. gridControl1_Load calls it
        /// with no null check, so it must be set before the form shows.
        /// </summary>
        IYgSymbolBLLService iYgSymbolBLLService;
        public IYgSymbolBLLService IYgSymbolBLLService
        {
            get { return iYgSymbolBLLService; }
            set
            {
                this.iYgSymbolBLLService = value;
            }
        }

        /// <summary>
        /// BindTradingStyleMap fills the combo with the T2 side, and getYgSymbol stores GetT1 of
        /// the chosen text. In Update mode the combo text is set straight from
        /// ygSymbol.TradingStyle without mapping.
        /// </summary>
        BidirectionalMapping<string, string> tradingStyleMap;
        /// <summary>
        /// 定价模式映射
        /// </summary>
        public BidirectionalMapping<string, string> TradingStyleMap
        {
            get { return tradingStyleMap; }
            set
            {
                this.tradingStyleMap = value;
            }
        }

        /// <summary>
        /// Ofr_Grp_Id 与 Symbol_Group 映射
        /// </summary>
        public Dictionary<string, YgSymbolGroup> SymbolGroupOfrMap { internal get; set; }


        /// <summary>
        /// The T1 side goes through decimal.Parse in getYgSymbol and in the OK handler, so each T1
        /// key must be a decimal in text form. The T2 side is what the combo shows.
        /// </summary>
        BidirectionalMapping<string, string> symbolGroupIDMap;
        public BidirectionalMapping<string, string> SymbolGroupIDMap
        {
            get { return symbolGroupIDMap; }
            set
            {
                this.symbolGroupIDMap = value;
            }
        }

        /// <summary>
        /// Interface passes the stored TradeStatus through GetT1 and compares the result with "P"
        /// or "N" to choose a radio button.
        /// </summary>
        BidirectionalMapping<string, string> tradeStatusMap;
        /// <summary>
        /// 交易状态
        /// </summary>
        public BidirectionalMapping<string, string> TradeStatusMap
        {
            get { return tradeStatusMap; }
            set
            {
                this.tradeStatusMap = value;
            }
        }

        /// <summary>
        /// Interface passes the stored SymbolStatus through GetT1 and compares the result with "U",
        /// "O" or "C".
        /// </summary>
        BidirectionalMapping<string, string> symbolStatusMap;
        /// <summary>
        /// 上市状态
        /// </summary>
        public BidirectionalMapping<string, string> SymbolStatusMap
        {
            get { return symbolStatusMap; }
            set
            {
                this.symbolStatusMap = value;
            }
        }

        /// <summary>
        /// Resource group id (T1) to name (T2), filled by BindResourceGroupCBE during load.
        /// Interface and getYgSymbol convert through it, so it must be filled before either runs.
        /// </summary>
        private BidirectionalMapping<string, string> OfrGrpgTblMap = new BidirectionalMapping<string, string>();
        /// <summary>
        /// Stays false until the first OK click. After that, the wired change handlers re-run
        /// checkEmpty so the empty-field markers follow the user's edits.
        /// </summary>
        private bool okClick = false;
        /// <summary>
        /// Set of terms currently in list. btNew and term_EditValueChanging read it to refuse
        /// duplicates, and it is updated on add, delete, grid edit and Interface.
        /// </summary>
        private List<string> tList = new List<string>();//保存交易期限的list
        /// <summary>
        /// 交易时间点击状态
        /// </summary>
        public bool btnTradingTime = false;
        /// <summary>
        /// 关联商品
        /// </summary>
        public string releSymbol;
        /// <summary>
        /// Serialized form of timeList1, written together with pricingTime when the Tradetime
        /// dialog returns OK.
        /// </summary>
        string firstTime;
        #endregion

        #region 构造函数
        /// <summary>
        /// Container for the error provider and image collection created in InitializeComponent;
        /// Dispose releases it.
        /// </summary>
        IContainer components = null;
        /// <summary>
        /// Only builds the controls. The combo boxes are filled later, when gridControl1 loads,
        /// which gives the caller time to set the service, maps and Type after construction.
        /// </summary>
        public AddProduct()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 定价模式绑定
        /// </summary>
        private void BindTradingStyleMap()
        {
            // With no map set, the combo is left with no items. Items are appended to any already
            // present.
            if (tradingStyleMap != null)
            {
                TradingStyleCBE.Properties.Items.AddRange(tradingStyleMap.GetAllT2());
            }
        }

        /// <summary>
        /// Same pattern as BindTradingStyleMap, for the symbol group combo.
        /// </summary>
        private void BindSymbolGroupIDMap()
        {
            if (symbolGroupIDMap != null)
            {
                SymbolGroupIDCBE.Properties.Items.AddRange(symbolGroupIDMap.GetAllT2());
            }
        }

        /// <summary>
        /// 检验输入值是否为空
        /// </summary>
        /// <returns>true 验证通过，false 验证未通过</returns>
        private bool checkEmpty()
        {
            // Errors are cleared first, so a control that has since been filled loses its old
            // marker. The method returns true when at least one control is empty, and the OK
            // handler goes on only when it returns false.
            dxErrorProvider1.ClearErrors();
            bool one = false;
            List<Control> clist = new List<Control>();
            clist.Add(SymbolTE);
            clist.Add(SymbolCNTE);
            clist.Add(SymbolENTE);
            clist.Add(TradingStyleCBE);
            clist.Add(SymbolGroupIDCBE);
            clist.Add(ResourceGroupCBE);
            clist.Add(RelePairCBE);
            clist.Add(BilateralLimitTE);
            clist.Add(OrderMaxTE);
            clist.Add(OrderMinTE);
            clist.Add(LmtOrdPriceSpreadTE);
            clist.Add(OneclickPriceLimitTE);
            // The loop does not stop at the first blank control, so every empty field is marked in
            // one pass.
            foreach (Control item in clist)
            {
                DevExpress.XtraEditors.TextEdit ite = item as DevExpress.XtraEditors.TextEdit;
                DevExpress.XtraEditors.ButtonEdit bitem = item as DevExpress.XtraEditors.ButtonEdit;
                DevExpress.XtraEditors.ComboBoxEdit cbeitem = item as DevExpress.XtraEditors.ComboBoxEdit;
                if (ite != null)
                {
                    // Text is trimmed, so a field holding only spaces counts as empty.
                    if (string.IsNullOrEmpty(ite.Text.Trim()))
                    {
                        dxErrorProvider1.SetError(item, LOErrorNotEmpty.DisplayCaption);
                        one = true;
                    }
                }
                else if (bitem != null)
                {
                    if (string.IsNullOrEmpty(bitem.Text.Trim()))
                    {
                        dxErrorProvider1.SetError(item, LOErrorNotEmpty.DisplayCaption);
                        one = true;
                    }
                }
                else if (cbeitem != null)
                {
                    if (string.IsNullOrEmpty(cbeitem.Text.Trim()))
                    {
                        dxErrorProvider1.SetError(item, LOErrorNotEmpty.DisplayCaption);
                        one = true;
                    }
                }
            }


            return one;
        }

        private void BindtermCBE(List<YgTerm> ygTermList)
        {
            // The leading blank item lets the user pick no term, and btNew ignores an empty term.
            // The blank goes only into termCBE, not into the grid's term editor.
            termCBE.Properties.Items.Add("");
            if (ygTermList != null)
            {
                foreach (YgTerm ygTerm in ygTermList)
                {
                    termCBE.Properties.Items.Add(ygTerm.Shortname);
                    // The grid's Term column editor gets the same names, so edited rows choose
                    // from the same set of terms.
                    term.Properties.Items.Add(ygTerm.Shortname);
                }
            }
        }

        private void BindResourceGroupCBE(List<OfrGrpgTbl> ofrGrpgTblList)
        {

            // Blank first entry. Each real entry is added to the combo by name and recorded in
            // OfrGrpgTblMap by id.
            ResourceGroupCBE.Properties.Items.Add("");
            if (ofrGrpgTblList != null)
            {
                foreach (OfrGrpgTbl item in ofrGrpgTblList)
                {             
                        ResourceGroupCBE.Properties.Items.Add(item.OfrGrpgNm);
                    OfrGrpgTblMap.Add(item.OfrGrpgId, item.OfrGrpgNm);
                }
            }
        }

        private void BindRelePairCBE(List<ScnDefTbl> ofrGrpgDefTblList)
        {
            // The method runs on every resource group change, so the old text and items are
            // dropped before refilling. A pair chosen earlier is cleared.
            RelePairCBE.Text = "";
            RelePairCBE.Properties.Items.Clear();
            RelePairCBE.Properties.Items.Add("");
            if (ofrGrpgDefTblList != null)
            {
                // Several rows can carry the same pair name. This list keeps each name in the
                // combo once, in first-seen order.
                List<string> test = new List<string>();
                foreach (ScnDefTbl item in ofrGrpgDefTblList)
                {
                    if (!test.Contains(item.CcypairEngshtnm))
                    {
                        RelePairCBE.Properties.Items.Add(item.CcypairEngshtnm);
                        test.Add(item.CcypairEngshtnm);
                    }
                }
            }
        }



        #endregion

        #region 自定义方法
        private void refreshGridControl()
        {

            // When called off the UI thread, the method re-enters itself through Invoke so that
            // the grid is touched only on its own thread.
            if (InvokeRequired)
            {
                Simple invoke = new Simple(refreshGridControl);
                Invoke(invoke, null);
            }
            else
            {
                // A List<T> raises no change events, so after list edits the grid is re-bound and
                // told to refresh.
                gridControl1.DataSource = list;
                gridControl1.RefreshDataSource();
            }
        }
        #endregion

        #region 事件处理

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Set before validation so that later edits re-run checkEmpty.
            this.okClick = true;
            bool x = checkEmpty();
            // With any field empty the dialog stays open, showing the error markers.
            if (x)
            {

            }
            else
            {
                // Adds always take this check. Updates take it only when the symbol group or
                // trading style differs from the stored record. For example, an update that only
                // changes OrderMax skips both the duplicate query and the trading time
                // requirement.
                if ((type != "Update") || (ygSymbol.SymbolGroupId != decimal.Parse(SymbolGroupIDMap.GetT1(SymbolGroupIDCBE.Text))) || ygSymbol.TradingStyle != TradingStyleCBE.Text)
                {
                    // The count covers YG_SYMBOL rows with Audit_Current = "Y" that share this
                    // symbol code, symbol group id and trading style code. A count above zero
                    // means the key is already taken.
                    Condition condition = new Condition();
                    condition.TableName = "YG_SYMBOL";
                    Condition condition1 = new Condition();
                    condition1.TableName = "Yg_Term";
                    condition.AndCondition("SYMBOL", this.SymbolTE.Text, ConditionOperator.EqualsTo, false);
                    condition.AndCondition("SYMBOL_GROUP_ID", decimal.Parse(SymbolGroupIDMap.GetT1(SymbolGroupIDCBE.Text)), ConditionOperator.EqualsTo, false);
                    condition.AndCondition("TRADING_STYLE", TradingStyleMap.GetT1(this.TradingStyleCBE.Text), ConditionOperator.EqualsTo, false);
                    condition.AndCondition("Audit_Current", "Y", ConditionOperator.EqualsTo, false);
                    OrderInfo o = new OrderInfo();
                    o.FieldName = "Nodays";
                    o.OrderType = OrderType.ASC;
                    condition1.OrderInfos.Add(o);
                    int n = this.iYgSymbolBLLService.SelectYgSymbolCount(condition);
                    if (n > 0)
                    {
                        MsgBox.InfoMsgBox("Info", new string[] { "Operation Failed!", "同一交易模式，产品分类下，产品代码不能重复！" });
                        return;
                    }
                    else
                    {
                        // btnTradingTime is set only when the Tradetime dialog returns OK, so a
                        // new or re-keyed product cannot be saved until a schedule has been
                        // confirmed in this session.
                        if (!btnTradingTime)
                        {
                            MsgBox.InfoMsgBox("Info", new string[] { "Please sure the bthTradingtime", "请确定交易时间" });
                            return;
                        }
                    }
                }
                // Copies the form into ygSymbol, ygSymbolFx and the term list before the status
                // check below. ygSymbol and ygSymbolFx already hold the new values even when that
                // check stops the save; the term margins are then put back to percents.
                getYgSymbol();
                // A product set to "C" in Update mode is refused while SelectYgDeal returns any
                // deals. Restoring the percents keeps a repeated OK click from dividing twice, for
                // example 5 → 0.05 → back to 5 rather than 0.0005.
                if (type == "Update" && "C".Equals(ygSymbol.SymbolStatus))
                {
                    var ygDeals = iYgSymbolBLLService.SelectYgDeal(ygSymbol.SymbolId);
                    if (ygDeals.Count > 0)
                    {
                        if (list != null)
                        {
                            foreach (var item in list)
                            {
                                item.MarginValue = (decimal)(item.MarginValue * 100);
                            }
                        }
                        MsgBox.WarnMsgBox("Info", new string[]{ "Operation Failed,Cann;t delete product with unclosed deals!", "不能删除有未结束交易的产品！" });
                        return;
                    }
                }
                // Setting DialogResult closes the modal form. The edited data stays in ygSymbol,
                // ygSymbolFx, list and pricingTime for the code that showed the dialog.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>
        /// Only the first returned row is shown. A null or empty list leaves the five boxes with
        /// their earlier values.
        /// </summary>
        private void BindYgPair(List<YgPair> YgPairList)
        {
            if (YgPairList != null && YgPairList.Count > 0)
            {
                textEdit8.Text = YgPairList[0].Nodecimal.ToString();
                textEdit9.Text = YgPairList[0].Bignumoffset.ToString();
                textEdit10.Text = YgPairList[0].Bignums.ToString();
                textEdit11.Text = YgPairList[0].Pointsdigit.ToString();
                textEdit12.Text = YgPairList[0].FwdDispDps.ToString();
            }
        }

        /// <summary>
        /// decimal.Parse throws on text it cannot read, so a non-numeric value in any of these
        /// boxes stops the OK handler with an exception.
        /// </summary>
        private void getYgSymbol()
        {
            // The divisor turns percents into fractions: spinEdit2 at 12.5 becomes
            // DefaultMarginRate 0.125.
            int b = 100;
            ygSymbol.Symbol = SymbolTE.Text;
            ygSymbol.SymbolCn = SymbolCNTE.Text;
            ygSymbol.SymbolEn = SymbolENTE.Text;
            ygSymbol.TradingStyle = TradingStyleMap.GetT1(TradingStyleCBE.Text);
            ygSymbol.SymbolGroupId = decimal.Parse(SymbolGroupIDMap.GetT1(SymbolGroupIDCBE.Text));
            // "P" stamps DelistTime with today's date as yyyyMMdd, and "N" stamps ListedTime. With
            // neither box checked, TradeStatus and both dates keep their earlier values.
            if (ckTradeP.Checked == true)
            {
                ygSymbol.TradeStatus = "P";
                ygSymbol.DelistTime = DateTime.Now.ToString("yyyyMMdd");
            }
            else if (ckTradeN.Checked == true)
            {
                ygSymbol.TradeStatus = "N";
                ygSymbol.ListedTime = DateTime.Now.ToString("yyyyMMdd");
            }
            // With none of the three checked, SymbolStatus keeps its earlier value.
            if (ckSymbolU.Checked == true)
            {
                ygSymbol.SymbolStatus = "U";
            }
            else if (ckSymbolO.Checked == true)
            {
                ygSymbol.SymbolStatus = "O";
            }
            else if (ckSymbolC.Checked == true)
            {
                ygSymbol.SymbolStatus = "C";
            }
            // The group name is turned back into its id through OfrGrpgTblMap. The pair is stored
            // by its displayed name.
            ygSymbol.OfrGrpgId = decimal.Parse(OfrGrpgTblMap.GetT1(ResourceGroupCBE.Text));
            ygSymbol.ReleSymbolId = RelePairCBE.Text;
            ygSymbolFx.BilateralLimit = decimal.Parse(this.BilateralLimitTE.Text);
            ygSymbolFx.OrderMin = decimal.Parse(this.OrderMinTE.Text);
            ygSymbolFx.OrderMax = decimal.Parse(this.OrderMaxTE.Text);
            ygSymbolFx.LmtOrdPriceSpread = decimal.Parse(this.LmtOrdPriceSpreadTE.Text);
            // EditValue goes through its string form before parsing, because Interface puts
            // strings into these editors.
            ygSymbolFx.DefaultMarginRate = decimal.Parse(this.spinEdit2.EditValue.ToString()) / b;
            ygSymbolFx.DefaultInitialMarginRate = decimal.Parse(this.spinEdit1.EditValue.ToString()) / b;
            ygSymbolFx.DefaultForcedUnwind = decimal.Parse(this.spinEdit3.EditValue.ToString()) / b;
            ygSymbolFx.OneclickPriceLimit = decimal.Parse(this.OneclickPriceLimitTE.Text);
            // Copied unchanged; it holds whatever the last confirmed Tradetime dialog serialized,
            // or the value Interface loaded.
            ygSymbolFx.PricingTime = this.pricingTime;
            if (list != null)
            {
                foreach (var item in list)
                {
                    //保证金要从页面的百分比数值-》小数保存数据库
                    item.MarginValue = (decimal)(item.MarginValue / b);
                }
            }
        }

        /// <summary>
        /// Reverse of getYgSymbol, run only in Update mode during load after every combo and
        /// OfrGrpgTblMap are filled. Multiplying by 100 is undone by the division in getYgSymbol,
        /// so the stored fractions survive a round trip: 0.05 shows as 5 and saves as 0.05.
        /// </summary>
        private void Interface()
        {
            int a = 100;
            this.SymbolTE.Text = ygSymbol.Symbol;
            this.SymbolCNTE.Text = ygSymbol.SymbolCn;
            this.SymbolENTE.Text = ygSymbol.SymbolEn;
            this.TradingStyleCBE.Text = ygSymbol.TradingStyle;
            // The stored id is looked up by its string form, so it must match a T1 key exactly.
            this.SymbolGroupIDCBE.Text = symbolGroupIDMap.GetT2(ygSymbol.SymbolGroupId.ToString());
            this.ResourceGroupCBE.Text = OfrGrpgTblMap.GetT2(ygSymbol.OfrGrpgId.ToString());
            this.RelePairCBE.Text = ygSymbol.ReleSymbolId;
            if (this.tradeStatusMap.GetT1(ygSymbol.TradeStatus) == "P")
            {
                this.ckTradeP.CheckState = System.Windows.Forms.CheckState.Checked;
            }
            else if (this.tradeStatusMap.GetT1(ygSymbol.TradeStatus) == "N")
            {
                this.ckTradeN.CheckState = System.Windows.Forms.CheckState.Checked;
            }
            if (this.symbolStatusMap.GetT1(ygSymbol.SymbolStatus) == "U")
            {
                this.ckSymbolU.Checked = true;
            }
            else if (this.symbolStatusMap.GetT1(ygSymbol.SymbolStatus) == "O")
            {
                // Once a product is "O" or "C", the "U" option is disabled, so the user cannot
                // move it back to that state.
                this.ckSymbolO.Checked = true;
                this.ckSymbolU.Enabled = false;
            }
            else if (this.symbolStatusMap.GetT1(ygSymbol.SymbolStatus) == "C")
            {
                this.ckSymbolC.Checked = true;
                this.ckSymbolU.Enabled = false;
            }

            this.BilateralLimitTE.Text = ygSymbolFx.BilateralLimit.ToString("G0");
            this.OrderMinTE.Text = ygSymbolFx.OrderMin.ToString("G0");
            this.OrderMaxTE.Text = ygSymbolFx.OrderMax.ToString("G0");
            this.LmtOrdPriceSpreadTE.Text = ygSymbolFx.LmtOrdPriceSpread.ToString("G0");
            this.OneclickPriceLimitTE.Text = ygSymbolFx.OneclickPriceLimit.ToString("G0");
            this.spinEdit1.EditValue = (ygSymbolFx.DefaultInitialMarginRate * a).ToString("G0");
            this.spinEdit3.EditValue = (ygSymbolFx.DefaultForcedUnwind * a).ToString("G0");
            // DefaultMarginRate is nullable. When it is null, spinEdit2 keeps its designer value,
            // and getYgSymbol will store that value divided by 100.
            if (ygSymbolFx.DefaultMarginRate != null)
            {
                this.spinEdit2.EditValue = (ygSymbolFx.DefaultMarginRate.Value * a).ToString("G0");
            }
            // An empty pricing time is held as "". In Update mode btnTradetime then opens no
            // dialog, because its Update branch needs a stored schedule.
            if (!string.IsNullOrEmpty(ygSymbolFx.PricingTime))
            {
                this.pricingTime = ygSymbolFx.PricingTime;
            }
            else
            {
                this.pricingTime = "";
            }
            // Each loaded term is also put into tList, so the user cannot add a second row for a
            // term that is already present.
            if (list != null)
            {
                foreach (var item in list)
                {
                    item.MarginValue = (decimal)(item.MarginValue * a);
                    tList.Add(item.Term);
                }
            }
        }
        #endregion

        #region 控件事件处理

        /// <summary>
        /// The grid's Load event serves as the form's setup point. The order matters: OfrGrpgTblMap
        /// and the combo items must exist before Interface looks values up in them, and the grid is
        /// bound last so it shows the margins already scaled to percents.
        /// </summary>
        private void gridControl1_Load(object sender, EventArgs e)
        {
            List<YgTerm> ygTermList = iYgSymbolBLLService.SelectYgTerm();

            List<OfrGrpgTbl> ofrGrpgTblList = iYgSymbolBLLService.SelectOfrGrpgTbl();

            BindTradingStyleMap();

            BindSymbolGroupIDMap();

            BindResourceGroupCBE(ofrGrpgTblList);

            BindtermCBE(ygTermList);
            if (type == "Update")
            {
                Interface();
            }
            refreshGridControl();
        }

        /// <summary>
        /// Deletes the focused grid row after confirmation. The grid is bound to list itself, so
        /// the data source row index is also the index into list.
        /// </summary>
        private void ButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DialogResult dr = Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Warning",
              new String[] { "Are you sure to delete?", "确定要删除吗?" }, MessageBoxButtons.OKCancel);
            if (dr == DialogResult.OK)
            {
                // With no focused row the index is negative; nothing is removed, but the grid is
                // still refreshed.
                int rowIndex = gridView1.GetFocusedDataSourceRowIndex();
                if (rowIndex >= 0)
                {
                    YgSymbolFxmv deletePo = ((List<YgSymbolFxmv>)list)[rowIndex];
                    bool deleteSuccess = true;

                    // Removing the term from tList lets it be added again through btNew.
                    if (tList.Contains(deletePo.Term))//列表中删除与该交易期限相同的交易期限
                    {
                        tList.Remove(deletePo.Term);
                    }
                    list.Remove(deletePo);
                    if (deleteSuccess == true)
                    {
                        Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Info",
                            new String[] { "Delete Successful!", "删除成功！" }, MessageBoxButtons.OK);
                    }
                }

                refreshGridControl();
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Closes without calling getYgSymbol. The objects keep any values that an earlier OK click
        /// had already copied into them.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.No;


        }

        private void SymbolCNTE_EditValueChanged(object sender, EventArgs e)
        {
            if (this.okClick)
            {
                checkEmpty();
            }
        }

        private void SymbolTE_EditValueChanged(object sender, EventArgs e)
        {
            if (this.okClick)
            {
                checkEmpty();
            }
        }

        private void SymbolENTE_EditValueChanged(object sender, EventArgs e)
        {
            if (this.okClick)
            {
                checkEmpty();
            }
        }

        /// <summary>
        /// Reloads the pair list for the chosen group, which also clears any chosen pair. In Add
        /// mode it then fills symbol group and trading style from SymbolGroupOfrMap. In Update mode
        /// it puts back the stored values. Any exception, including one from an unset
        /// SymbolGroupOfrMap, is only logged, and the combos keep what they had.
        /// </summary>
        private void ResourceGroupCBE_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.okClick)
            {
                checkEmpty();
            }
            List<ScnDefTbl> scnDefTbl = iYgSymbolBLLService.SelectScnDefTbl(OfrGrpgTblMap.GetT1(ResourceGroupCBE.Text));
            BindRelePairCBE(scnDefTbl);
            string ofrgrpgId = OfrGrpgTblMap.GetT1(ResourceGroupCBE.Text);
            // No id for the chosen name, for example the blank entry: both dependent combos are
            // cleared.
            if (string.IsNullOrEmpty(ofrgrpgId))
            {
                SymbolGroupIDCBE.Text = "";
                TradingStyleCBE.Text = "";
            }
            else
            {
                try
                {
                    if ("Add".Equals(type))
                    {
                        if (SymbolGroupOfrMap.ContainsKey(ofrgrpgId))
                        {
                            var symbolGroup = SymbolGroupOfrMap[ofrgrpgId];
                            var symbolGroupIdStr = symbolGroup.SymbolGroupId.ToString() ?? "";
                            SymbolGroupIDCBE.Text = symbolGroupIDMap.GetT2(symbolGroupIdStr);
                        }
                        if (SymbolGroupOfrMap.ContainsKey(ofrgrpgId))
                        {
                            var symbolGroup = SymbolGroupOfrMap[ofrgrpgId];
                            var tradingStyle = symbolGroup.TradingStyle;
                            TradingStyleCBE.Text = tradingStyleMap.GetT2(tradingStyle);
                        }
                    }
                    else if ("Update".Equals(type))
                    {
                        // In Update mode the group and style are restored from the record, not
                        // from the map, so the saved key stays as it was.
                        if (this.ygSymbol == null) return;
                        SymbolGroupIDCBE.Text = symbolGroupIDMap.GetT2(this.ygSymbol.SymbolGroupId.ToString() ?? "");
                        TradingStyleCBE.Text = this.ygSymbol.TradingStyle;
                    }
                }
                catch (Exception x)
                {
                    LogHelper.Warn(x.Message);
                }
            }
        }

        /// <summary>
        /// Choosing a pair also sets the symbol code to the pair name. The first three characters
        /// are treated as a currency label. Each of three captions loses its last six characters
        /// and gains "(XXX):". Pair "EURUSD" gives "(EUR):", and a later choice replaces that
        /// suffix instead of stacking. Pair names shorter than three characters, or captions
        /// shorter than six, make Substring throw.
        /// </summary>
        private void RelePairCBE_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.okClick)
            {
                checkEmpty();
            }
            string curverp = RelePairCBE.Text;
            this.SymbolTE.Text = curverp;
            if (!string.IsNullOrEmpty(curverp) && curverp != null)
            {
                string crp = curverp.Substring(0, 3);
                string bl = this.labelControl6.Text;
                string ma = this.labelControl9.Text;
                string mv = this.labelControl10.Text;
                this.labelControl6.Text = bl.Substring(0, bl.Length - 6) + "(" + crp + "):";
                this.labelControl9.Text = ma.Substring(0, ma.Length - 6) + "(" + crp + "):";
                this.labelControl10.Text = mv.Substring(0, mv.Length - 6) + "(" + crp + "):";
                // Pair details for the chosen name fill the display boxes through BindYgPair.
                List<YgPair> YgPairList = iYgSymbolBLLService.SelectYgPair(curverp);
                BindYgPair(YgPairList);
            }
        }

        private void BilateralLimitTE_EditValueChanged(object sender, EventArgs e)
        {
            if (this.okClick)
            {
                checkEmpty();
            }
        }

        private void OrderMinTE_EditValueChanged(object sender, EventArgs e)
        {
            if (this.okClick)
            {
                checkEmpty();
            }
        }

        private void OrderMaxTE_EditValueChanged(object sender, EventArgs e)
        {
            if (this.okClick)
            {
                checkEmpty();
            }
        }

        private void ckSymbolO_CheckedChanged(object sender, EventArgs e)
        {
            ygSymbol.ListedTime = string.Format("{0:yyyyMMdd}", DateTime.Now).ToString();
            ygSymbol.DelistTime = "";
        }

        private void ckSymbolC_CheckedChanged(object sender, EventArgs e)
        {
            ygSymbol.DelistTime = string.Format("{0:yyyyMMdd}", DateTime.Now).ToString();
            ygSymbol.ListedTime = "";
        }

        /// <summary>
        /// Adds one term row. A blank term is ignored and a term already in tList is refused. The
        /// margin is taken as entered, as a percent, and divided by 100 only when getYgSymbol runs.
        /// </summary>
        private void btNew_Click(object sender, EventArgs e)
        {
            if (termCBE.Text != "")
            {
                if (tList.Contains(termCBE.Text))
                {
                    Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Info",
                    new String[] { "Data Already Exists!", "该数据已存在！" });//如果占存在的交易期限则提示
                }
                else
                {
                    YgSymbolFxmv bean = new YgSymbolFxmv();
                    bean.Term = termCBE.Text;
                    // Only an existing product has a SymbolId to attach; for an add the new rows
                    // carry none.
                    if (type.Equals("Update") && ygSymbol != null)
                    {
                        bean.SymbolId = ygSymbol.SymbolId;
                    }

                    bean.MarginValue = decimal.Parse(MarginValueTE.Text);
                    list.Add(bean);
                    tList.Add(bean.Term);//保存点击新增时的交易期限值

                    refreshGridControl();
                }
            }
        }

        /// <summary>
        /// Guards edits to the Term cell of existing rows. A duplicate cancels the edit. Otherwise
        /// tList swaps the old term for the new one. Choosing the term the row already has also
        /// counts as a duplicate, since that term is still in tList.
        /// </summary>
        private void term_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (tList.Contains(e.NewValue.ToString()))
            {
                e.Cancel = true;
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Info",
                    new String[] { "Data Already Exists!", "该数据已存在！" });//控制列表中的交易期限不出现相同的值
            }
            else
            {
                tList.Remove(e.OldValue.ToString());
                tList.Add(e.NewValue.ToString());
            }
        }

        /// <summary>
        /// Shorthand for amounts: the letter is swallowed and SendKeys types zeros using its {key
        /// count} repeat form. 'm' adds six, 'k' three and 'b' nine, so typing 5 then k gives 5000.
        /// base.OnKeyPress then raises the form's own KeyPress with the same arguments.
        /// </summary>
        private void TE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 'm' || e.KeyChar == 'M')
            {
                e.Handled = true;
                SendKeys.SendWait("{0 6}");
            }
            else if (e.KeyChar == 'k' || e.KeyChar == 'K')
            {
                e.Handled = true;
                SendKeys.SendWait("{0 3}");
            }
            else if (e.KeyChar == 'b' || e.KeyChar == 'B')
            {
                e.Handled = true;
                SendKeys.SendWait("{0 9}");
            }
            base.OnKeyPress(e);
        }

        private void BilateralLimitTE_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void LmtOrdPriceSpreadTE_EditValueChanged(object sender, EventArgs e)
        {
            if (this.okClick)
            {
                checkEmpty();
            }
        }

        /// <summary>
        /// Same letter shorthand as TE_KeyPress, attached to the limit order spread box.
        /// </summary>
        private void LmtOrdPriceSpreadTE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 'm' || e.KeyChar == 'M')
            {
                e.Handled = true;
                SendKeys.SendWait("{0 6}");
            }
            else if (e.KeyChar == 'k' || e.KeyChar == 'K')
            {
                e.Handled = true;
                SendKeys.SendWait("{0 3}");
            }
            else if (e.KeyChar == 'b' || e.KeyChar == 'B')
            {
                e.Handled = true;
                SendKeys.SendWait("{0 9}");
            }
            base.OnKeyPress(e);
        }

        private void btnTradetime_Click(object sender, EventArgs e)
        {
            // A symbol code is required, and it is normally filled by choosing a pair. The dialog
            // opens in Update mode only when a schedule is stored, and in Add mode only while none
            // exists. So after one confirmed schedule in Add mode, further clicks do nothing.
            releSymbol = SymbolTE.Text;
            if (string.IsNullOrEmpty(releSymbol))
            {
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Warn", new String[] { "Can't Be Empty Symbol", "请选择关联商品" });

            }
            else
            {
                //如果交易时间为空，则预设一个交易时间
                if (!string.IsNullOrEmpty(pricingTime) && type == "Update")
                {
                    Tradetime st = new Tradetime();
                    st.Time = pricingTime;
                    st.IYgSymbolBLLService = iYgSymbolBLLService;
                    DialogResult dr = st.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        btnTradingTime = true;
                        timeList.Clear();
                        timeList1.Clear();
                        List<TimePo> listss = new List<TimePo>();
                        // One row per day. Tra holds that day's slots as "open-close" pairs joined
                        // by commas, for example "09:00-12:00,13:00-17:00", which gives two slots
                        // with Index 1 and 2.
                        listss = st.showList;
                        for (int i = 0; i < listss.Count; i++)
                        {
                            List<TradingTime> tim = new List<TradingTime>();
                            List<TradingTime> tim1 = new List<TradingTime>();
                            string zhiw = listss[i].Tra;
                            string[] strtime = zhiw.Split(',');
                            // Text with no comma is a single slot. An empty string splits to one
                            // empty part and falls to the else branch, so that day gets no slots.
                            if (strtime.Length > 1)
                            {
                                for (int m = 0; m < strtime.Length; m++)
                                {
                                    string strings = strtime[m];
                                    string[] son1 = strings.Split('-');
                                    var TradeT = new TradingTime();
                                    TradeT.Index = (m + 1);
                                    // Each part needs a dash; a part without one makes son1[1]
                                    // throw IndexOutOfRangeException.
                                    TradeT.OpenTime = son1[0];
                                    TradeT.CloseTime = son1[1];
                                    tim.Add(TradeT);
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(zhiw))
                                {
                                    string[] son1 = zhiw.Split('-');
                                    var TradeT = new TradingTime();
                                    TradeT.Index = 1;
                                    TradeT.OpenTime = son1[0];
                                    TradeT.CloseTime = son1[1];
                                    tim.Add(TradeT);
                                }
                            }

                            // The second list is parsed from the same Tra string, so both lists
                            // receive identical slots.
                            string zhiw1 = listss[i].Tra;
                            string[] strtime1 = zhiw1.Split(',');
                            if (strtime1.Length > 1)
                            {
                                for (int m = 0; m < strtime1.Length; m++)
                                {
                                    string strings = strtime1[m];
                                    string[] son1 = strings.Split('-');
                                    var TradeT = new TradingTime();
                                    TradeT.Index = (m + 1);
                                    TradeT.OpenTime = son1[0];
                                    TradeT.CloseTime = son1[1];
                                    tim1.Add(TradeT);
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(zhiw1))
                                {
                                    string[] son1 = zhiw1.Split('-');
                                    var TradeT = new TradingTime();
                                    TradeT.Index = 1;
                                    TradeT.OpenTime = son1[0];
                                    TradeT.CloseTime = son1[1];
                                    tim1.Add(TradeT);
                                }
                            }

                            WeekTime timeda = new WeekTime();
                            // Rows 0 to 5 become Week 1 to 6, and the seventh row becomes Week 0.
                            timeda.Week = (i + 1 == 7 ? 0 : i + 1);
                            timeda.Val = tim;
                            timeList.Add(timeda);

                            WeekTime timeda1 = new WeekTime();
                            timeda1.Week = (i + 1 == 7 ? 0 : i + 1);
                            timeda1.Val = tim1;
                            timeList1.Add(timeda1);
                        }
                        // The stored schedule is replaced only on OK; a cancelled dialog leaves
                        // pricingTime and both lists as they were.
                        pricingTime = pricingTime = MsgHelper.Serializer(timeList);
                        firstTime = MsgHelper.Serializer(timeList1);
                    }
                }
                else if (string.IsNullOrEmpty(pricingTime) && type == "Add")
                {
                    // Default for a new product: seven days, each with one slot from 00:00 to
                    // 23:00. It is only a starting point for the dialog and is not stored unless
                    // the user confirms with OK.
                    List<WeekTime> defaultTimeList = new List<WeekTime>();
                    for (int i = 0; i < 7; i++)
                    {
                        List<TradingTime> TradeTime = new List<TradingTime>();
                        TradingTime TradeT = new TradingTime();
                        // Here Index takes the day position i + 1, whereas parsed schedules number
                        // slots from 1 within each day.
                        TradeT.Index = (i + 1);
                        TradeT.OpenTime = "00:00";
                        TradeT.CloseTime = "23:00";
                        TradeTime.Add(TradeT);
                        WeekTime timeda = new WeekTime();
                        timeda.Week = (i + 1 == 7 ? 0 : i + 1);
                        timeda.Val = TradeTime;
                        defaultTimeList.Add(timeda);
                    }
                    string ymd1 = MsgHelper.Serializer(defaultTimeList);

                    Tradetime st = new Tradetime();
                    st.Time = ymd1;
                    st.IYgSymbolBLLService = iYgSymbolBLLService;
                    DialogResult dr = st.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        btnTradingTime = true;
                        timeList.Clear();
                        timeList1.Clear();
                        List<TimePo> listss = new List<TimePo>();
                        listss = st.showList;
                        for (int i = 0; i < listss.Count; i++)
                        {
                            List<TradingTime> tim = new List<TradingTime>();
                            List<TradingTime> tim1 = new List<TradingTime>();
                            string zhiw = listss[i].Tra;
                            string[] strtime = zhiw.Split(',');
                            if (strtime.Length > 1)
                            {
                                for (int m = 0; m < strtime.Length; m++)
                                {
                                    string strings = strtime[m];
                                    string[] son1 = strings.Split('-');
                                    var TradeT = new TradingTime();
                                    TradeT.Index = (m + 1);
                                    TradeT.OpenTime = son1[0];
                                    TradeT.CloseTime = son1[1];
                                    tim.Add(TradeT);
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(zhiw))
                                {
                                    string[] son1 = zhiw.Split('-');
                                    var TradeT = new TradingTime();
                                    TradeT.Index = 1;
                                    TradeT.OpenTime = son1[0];
                                    TradeT.CloseTime = son1[1];
                                    tim.Add(TradeT);
                                }
                            }

                            string zhiw1 = listss[i].Tra;
                            string[] strtime1 = zhiw1.Split(',');
                            if (strtime1.Length > 1)
                            {
                                for (int m = 0; m < strtime1.Length; m++)
                                {
                                    string strings = strtime1[m];
                                    string[] son1 = strings.Split('-');
                                    var TradeT = new TradingTime();
                                    TradeT.Index = (m + 1);
                                    TradeT.OpenTime = son1[0];
                                    TradeT.CloseTime = son1[1];
                                    tim1.Add(TradeT);
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(zhiw1))
                                {
                                    string[] son1 = zhiw1.Split('-');
                                    var TradeT = new TradingTime();
                                    TradeT.Index = 1;
                                    TradeT.OpenTime = son1[0];
                                    TradeT.CloseTime = son1[1];
                                    tim1.Add(TradeT);
                                }
                            }

                            WeekTime timeda = new WeekTime();
                            timeda.Week = (i + 1 == 7 ? 0 : i + 1);
                            timeda.Val = tim;
                            timeList.Add(timeda);

                            WeekTime timeda1 = new WeekTime();
                            timeda1.Week = (i + 1 == 7 ? 0 : i + 1);
                            timeda1.Val = tim1;
                            timeList1.Add(timeda1);
                        }
                        // Same serialization as in the Update branch; after this, pricingTime is
                        // non-empty, so in Add mode later clicks skip the dialog.
                        pricingTime = pricingTime = MsgHelper.Serializer(timeList);
                        firstTime = MsgHelper.Serializer(timeList1);
                    }
                }

            }
        }
        #endregion

        #region 窗体设计器生成的代码

        /// <summary>
        /// Disposes the designer container, which owns the error provider and image collection, and
        /// then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Captions, masks and sizes come from the form's resource file. The event
        /// handlers attached here are the only ones this code wires up: the two combos' selection
        /// changes, the four amount boxes, the grid load, the term editor, the delete button, add,
        /// OK, cancel and trading time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddProduct));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.ckSymbolO = new DevExpress.XtraEditors.CheckEdit();
            this.ckSymbolC = new DevExpress.XtraEditors.CheckEdit();
            this.ckSymbolU = new DevExpress.XtraEditors.CheckEdit();
            this.lcSymbolType = new DevExpress.XtraEditors.LabelControl();
            this.labelControl44 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.ckTradeN = new DevExpress.XtraEditors.CheckEdit();
            this.ckTradeP = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lbUnit = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.SymbolTE = new DevExpress.XtraEditors.TextEdit();
            this.SymbolCNTE = new DevExpress.XtraEditors.TextEdit();
            this.SymbolENTE = new DevExpress.XtraEditors.TextEdit();
            this.TradingStyleCBE = new DevExpress.XtraEditors.ComboBoxEdit();
            this.SymbolGroupIDCBE = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.ResourceGroupCBE = new DevExpress.XtraEditors.ComboBoxEdit();
            this.RelePairCBE = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.BilateralLimitTE = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.spDefValues = new DevExpress.XtraEditors.SpinEdit();
            this.textEdit8 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit9 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit10 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit11 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.OrderMinTE = new DevExpress.XtraEditors.TextEdit();
            this.OrderMaxTE = new DevExpress.XtraEditors.TextEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.LmtOrdPriceSpreadTE = new DevExpress.XtraEditors.TextEdit();
            this.textEdit12 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.OneclickPriceLimitTE = new DevExpress.XtraEditors.TextEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcTerm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.term = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcMarginValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.operation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.termCBE = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.btNew = new DevExpress.XtraEditors.SimpleButton();
            this.MarginValueTE = new DevExpress.XtraEditors.SpinEdit();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit2 = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit3 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl79 = new DevExpress.XtraEditors.LabelControl();
            this.btnTradetime = new DevExpress.XtraEditors.SimpleButton();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckSymbolO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckSymbolC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckSymbolU.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckTradeN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckTradeP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SymbolTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SymbolCNTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SymbolENTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TradingStyleCBE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SymbolGroupIDCBE.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ResourceGroupCBE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RelePairCBE.Properties)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BilateralLimitTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDefValues.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderMinTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderMaxTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LmtOrdPriceSpreadTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit12.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OneclickPriceLimitTE.Properties)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.term)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.termCBE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarginValueTE.Properties)).BeginInit();
            this.tableLayoutPanel7.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBox4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel7, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.groupBox5, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.labelControl7, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 4, 2);
            this.tableLayoutPanel3.Controls.Add(this.lcSymbolType, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelControl44, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl3, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl1, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel2, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelControl2, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.lbUnit, 3, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelControl11, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.SymbolTE, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.SymbolCNTE, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.SymbolENTE, 4, 1);
            this.tableLayoutPanel3.Controls.Add(this.TradingStyleCBE, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.SymbolGroupIDCBE, 1, 2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.ckSymbolO, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.ckSymbolC, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.ckSymbolU, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel3.SetRowSpan(this.tableLayoutPanel4, 2);
            // 
            // ckSymbolO
            // 
            resources.ApplyResources(this.ckSymbolO, "ckSymbolO");
            this.ckSymbolO.Name = "ckSymbolO";
            this.ckSymbolO.Properties.Caption = resources.GetString("ckSymbolO.Properties.Caption");
            this.ckSymbolO.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ckSymbolO.Properties.RadioGroupIndex = 2;
            // 
            // ckSymbolC
            // 
            resources.ApplyResources(this.ckSymbolC, "ckSymbolC");
            this.ckSymbolC.Name = "ckSymbolC";
            this.ckSymbolC.Properties.Caption = resources.GetString("ckSymbolC.Properties.Caption");
            this.ckSymbolC.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ckSymbolC.Properties.RadioGroupIndex = 2;
            this.ckSymbolC.TabStop = false;
            // 
            // ckSymbolU
            // 
            resources.ApplyResources(this.ckSymbolU, "ckSymbolU");
            this.ckSymbolU.Name = "ckSymbolU";
            this.ckSymbolU.Properties.Caption = resources.GetString("ckSymbolU.Properties.Caption");
            this.ckSymbolU.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ckSymbolU.Properties.RadioGroupIndex = 2;
            this.ckSymbolU.TabStop = false;
            // 
            // lcSymbolType
            // 
            resources.ApplyResources(this.lcSymbolType, "lcSymbolType");
            this.lcSymbolType.Name = "lcSymbolType";
            // 
            // labelControl44
            // 
            resources.ApplyResources(this.labelControl44, "labelControl44");
            this.labelControl44.Name = "labelControl44";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.ckTradeN, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.ckTradeP, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // ckTradeN
            // 
            resources.ApplyResources(this.ckTradeN, "ckTradeN");
            this.ckTradeN.Name = "ckTradeN";
            this.ckTradeN.Properties.Caption = resources.GetString("ckTradeN.Properties.Caption");
            this.ckTradeN.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ckTradeN.Properties.RadioGroupIndex = 1;
            this.ckTradeN.TabStop = false;
            // 
            // ckTradeP
            // 
            resources.ApplyResources(this.ckTradeP, "ckTradeP");
            this.ckTradeP.Name = "ckTradeP";
            this.ckTradeP.Properties.Caption = resources.GetString("ckTradeP.Properties.Caption");
            this.ckTradeP.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ckTradeP.Properties.RadioGroupIndex = 1;
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // lbUnit
            // 
            resources.ApplyResources(this.lbUnit, "lbUnit");
            this.lbUnit.Name = "lbUnit";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // SymbolTE
            // 
            resources.ApplyResources(this.SymbolTE, "SymbolTE");
            this.dxErrorProvider1.SetIconAlignment(this.SymbolTE, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.SymbolTE.Name = "SymbolTE";
            // 
            // SymbolCNTE
            // 
            this.dxErrorProvider1.SetIconAlignment(this.SymbolCNTE, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            resources.ApplyResources(this.SymbolCNTE, "SymbolCNTE");
            this.SymbolCNTE.Name = "SymbolCNTE";
            // 
            // SymbolENTE
            // 
            this.dxErrorProvider1.SetIconAlignment(this.SymbolENTE, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            resources.ApplyResources(this.SymbolENTE, "SymbolENTE");
            this.SymbolENTE.Name = "SymbolENTE";
            // 
            // TradingStyleCBE
            // 
            resources.ApplyResources(this.TradingStyleCBE, "TradingStyleCBE");
            this.dxErrorProvider1.SetIconAlignment(this.TradingStyleCBE, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.TradingStyleCBE.Name = "TradingStyleCBE";
            this.TradingStyleCBE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("TradingStyleCBE.Properties.Buttons"))))});
            this.TradingStyleCBE.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // SymbolGroupIDCBE
            // 
            resources.ApplyResources(this.SymbolGroupIDCBE, "SymbolGroupIDCBE");
            this.dxErrorProvider1.SetIconAlignment(this.SymbolGroupIDCBE, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.SymbolGroupIDCBE.Name = "SymbolGroupIDCBE";
            this.SymbolGroupIDCBE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("SymbolGroupIDCBE.Properties.Buttons"))))});
            this.SymbolGroupIDCBE.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel5);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.labelControl4, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.labelControl5, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.ResourceGroupCBE, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.RelePairCBE, 4, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // ResourceGroupCBE
            // 
            this.dxErrorProvider1.SetIconAlignment(this.ResourceGroupCBE, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            resources.ApplyResources(this.ResourceGroupCBE, "ResourceGroupCBE");
            this.ResourceGroupCBE.Name = "ResourceGroupCBE";
            this.ResourceGroupCBE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ResourceGroupCBE.Properties.Buttons"))))});
            this.ResourceGroupCBE.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ResourceGroupCBE.SelectedIndexChanged += new System.EventHandler(this.ResourceGroupCBE_SelectedIndexChanged);
            // 
            // RelePairCBE
            // 
            this.dxErrorProvider1.SetIconAlignment(this.RelePairCBE, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            resources.ApplyResources(this.RelePairCBE, "RelePairCBE");
            this.RelePairCBE.Name = "RelePairCBE";
            this.RelePairCBE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("RelePairCBE.Properties.Buttons"))))});
            this.RelePairCBE.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.RelePairCBE.SelectedIndexChanged += new System.EventHandler(this.RelePairCBE_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.labelControl6, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.BilateralLimitTE, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.labelControl12, 3, 0);
            this.tableLayoutPanel6.Controls.Add(this.labelControl13, 3, 1);
            this.tableLayoutPanel6.Controls.Add(this.labelControl14, 3, 2);
            this.tableLayoutPanel6.Controls.Add(this.labelControl18, 0, 5);
            this.tableLayoutPanel6.Controls.Add(this.labelControl15, 3, 3);
            this.tableLayoutPanel6.Controls.Add(this.spDefValues, 1, 5);
            this.tableLayoutPanel6.Controls.Add(this.textEdit8, 4, 0);
            this.tableLayoutPanel6.Controls.Add(this.textEdit9, 4, 1);
            this.tableLayoutPanel6.Controls.Add(this.textEdit10, 4, 2);
            this.tableLayoutPanel6.Controls.Add(this.textEdit11, 4, 3);
            this.tableLayoutPanel6.Controls.Add(this.labelControl9, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.labelControl10, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.OrderMinTE, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.OrderMaxTE, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.labelControl21, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.LmtOrdPriceSpreadTE, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this.textEdit12, 4, 4);
            this.tableLayoutPanel6.Controls.Add(this.labelControl16, 3, 4);
            this.tableLayoutPanel6.Controls.Add(this.OneclickPriceLimitTE, 1, 4);
            this.tableLayoutPanel6.Controls.Add(this.labelControl20, 0, 4);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // BilateralLimitTE
            // 
            this.dxErrorProvider1.SetIconAlignment(this.BilateralLimitTE, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            resources.ApplyResources(this.BilateralLimitTE, "BilateralLimitTE");
            this.BilateralLimitTE.Name = "BilateralLimitTE";
            this.BilateralLimitTE.Properties.Mask.EditMask = resources.GetString("BilateralLimitTE.Properties.Mask.EditMask");
            this.BilateralLimitTE.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("BilateralLimitTE.Properties.Mask.IgnoreMaskBlank")));
            this.BilateralLimitTE.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("BilateralLimitTE.Properties.Mask.MaskType")));
            this.BilateralLimitTE.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("BilateralLimitTE.Properties.Mask.SaveLiteral")));
            this.BilateralLimitTE.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("BilateralLimitTE.Properties.Mask.ShowPlaceHolders")));
            this.BilateralLimitTE.EditValueChanged += new System.EventHandler(this.BilateralLimitTE_EditValueChanged);
            this.BilateralLimitTE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TE_KeyPress);
            // 
            // labelControl12
            // 
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // labelControl18
            // 
            resources.ApplyResources(this.labelControl18, "labelControl18");
            this.labelControl18.Name = "labelControl18";
            // 
            // labelControl15
            // 
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Name = "labelControl15";
            // 
            // spDefValues
            // 
            resources.ApplyResources(this.spDefValues, "spDefValues");
            this.spDefValues.Name = "spDefValues";
            this.spDefValues.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spDefValues.Properties.DisplayFormat.FormatString = "{0:F2}";
            this.spDefValues.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.spDefValues.Properties.Mask.EditMask = resources.GetString("spDefValues.Properties.Mask.EditMask");
            this.spDefValues.Properties.MaxLength = 6;
            this.spDefValues.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            131072});
            // 
            // textEdit8
            // 
            resources.ApplyResources(this.textEdit8, "textEdit8");
            this.textEdit8.Name = "textEdit8";
            // 
            // textEdit9
            // 
            resources.ApplyResources(this.textEdit9, "textEdit9");
            this.textEdit9.Name = "textEdit9";
            // 
            // textEdit10
            // 
            resources.ApplyResources(this.textEdit10, "textEdit10");
            this.textEdit10.Name = "textEdit10";
            // 
            // textEdit11
            // 
            resources.ApplyResources(this.textEdit11, "textEdit11");
            this.textEdit11.Name = "textEdit11";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // OrderMinTE
            // 
            this.dxErrorProvider1.SetIconAlignment(this.OrderMinTE, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            resources.ApplyResources(this.OrderMinTE, "OrderMinTE");
            this.OrderMinTE.Name = "OrderMinTE";
            this.OrderMinTE.Properties.Mask.EditMask = resources.GetString("OrderMinTE.Properties.Mask.EditMask");
            this.OrderMinTE.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("OrderMinTE.Properties.Mask.IgnoreMaskBlank")));
            this.OrderMinTE.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("OrderMinTE.Properties.Mask.MaskType")));
            this.OrderMinTE.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("OrderMinTE.Properties.Mask.SaveLiteral")));
            this.OrderMinTE.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("OrderMinTE.Properties.Mask.ShowPlaceHolders")));
            this.OrderMinTE.EditValueChanged += new System.EventHandler(this.OrderMinTE_EditValueChanged);
            this.OrderMinTE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TE_KeyPress);
            // 
            // OrderMaxTE
            // 
            this.dxErrorProvider1.SetIconAlignment(this.OrderMaxTE, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            resources.ApplyResources(this.OrderMaxTE, "OrderMaxTE");
            this.OrderMaxTE.Name = "OrderMaxTE";
            this.OrderMaxTE.Properties.Mask.EditMask = resources.GetString("OrderMaxTE.Properties.Mask.EditMask");
            this.OrderMaxTE.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("OrderMaxTE.Properties.Mask.IgnoreMaskBlank")));
            this.OrderMaxTE.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("OrderMaxTE.Properties.Mask.MaskType")));
            this.OrderMaxTE.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("OrderMaxTE.Properties.Mask.SaveLiteral")));
            this.OrderMaxTE.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("OrderMaxTE.Properties.Mask.ShowPlaceHolders")));
            this.OrderMaxTE.EditValueChanged += new System.EventHandler(this.OrderMaxTE_EditValueChanged);
            this.OrderMaxTE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TE_KeyPress);
            // 
            // labelControl21
            // 
            resources.ApplyResources(this.labelControl21, "labelControl21");
            this.labelControl21.Name = "labelControl21";
            // 
            // LmtOrdPriceSpreadTE
            // 
            this.dxErrorProvider1.SetIconAlignment(this.LmtOrdPriceSpreadTE, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            resources.ApplyResources(this.LmtOrdPriceSpreadTE, "LmtOrdPriceSpreadTE");
            this.LmtOrdPriceSpreadTE.Name = "LmtOrdPriceSpreadTE";
            this.LmtOrdPriceSpreadTE.Properties.Mask.EditMask = resources.GetString("LmtOrdPriceSpreadTE.Properties.Mask.EditMask");
            this.LmtOrdPriceSpreadTE.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("LmtOrdPriceSpreadTE.Properties.Mask.MaskType")));
            this.LmtOrdPriceSpreadTE.EditValueChanged += new System.EventHandler(this.LmtOrdPriceSpreadTE_EditValueChanged);
            this.LmtOrdPriceSpreadTE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LmtOrdPriceSpreadTE_KeyPress);
            // 
            // textEdit12
            // 
            resources.ApplyResources(this.textEdit12, "textEdit12");
            this.textEdit12.Name = "textEdit12";
            // 
            // labelControl16
            // 
            resources.ApplyResources(this.labelControl16, "labelControl16");
            this.labelControl16.Name = "labelControl16";
            // 
            // OneclickPriceLimitTE
            // 
            this.dxErrorProvider1.SetIconAlignment(this.OneclickPriceLimitTE, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            resources.ApplyResources(this.OneclickPriceLimitTE, "OneclickPriceLimitTE");
            this.OneclickPriceLimitTE.Name = "OneclickPriceLimitTE";
            this.OneclickPriceLimitTE.Properties.Mask.EditMask = resources.GetString("OneclickPriceLimitTE.Properties.Mask.EditMask");
            this.OneclickPriceLimitTE.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("OneclickPriceLimitTE.Properties.Mask.MaskType")));
            // 
            // labelControl20
            // 
            resources.ApplyResources(this.labelControl20, "labelControl20");
            this.labelControl20.Name = "labelControl20";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tableLayoutPanel8);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.gridControl1, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.termCBE, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.labelControl8, 4, 0);
            this.tableLayoutPanel8.Controls.Add(this.labelControl17, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.labelControl19, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.btNew, 5, 0);
            this.tableLayoutPanel8.Controls.Add(this.MarginValueTE, 3, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // gridControl1
            // 
            this.tableLayoutPanel8.SetColumnSpan(this.gridControl1, 6);
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ButtonEdit1,
            this.term,
            this.repositoryItemSpinEdit1});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.Load += new System.EventHandler(this.gridControl1_Load);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcTerm,
            this.gcMarginValue,
            this.operation});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            // 
            // gcTerm
            // 
            resources.ApplyResources(this.gcTerm, "gcTerm");
            this.gcTerm.ColumnEdit = this.term;
            this.gcTerm.FieldName = "Term";
            this.gcTerm.Name = "gcTerm";
            this.gcTerm.OptionsColumn.AllowMove = false;
            this.gcTerm.OptionsColumn.AllowShowHide = false;
            this.gcTerm.OptionsFilter.AllowAutoFilter = false;
            this.gcTerm.OptionsFilter.AllowFilter = false;
            // 
            // term
            // 
            this.term.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("term.Buttons"))))});
            this.term.Name = "term";
            this.term.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.term_EditValueChanging);
            // 
            // gcMarginValue
            // 
            this.gcMarginValue.AppearanceHeader.Options.UseTextOptions = true;
            this.gcMarginValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcMarginValue, "gcMarginValue");
            this.gcMarginValue.ColumnEdit = this.repositoryItemSpinEdit1;
            this.gcMarginValue.DisplayFormat.FormatString = "{0:F2}";
            this.gcMarginValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gcMarginValue.FieldName = "MarginValue";
            this.gcMarginValue.Name = "gcMarginValue";
            this.gcMarginValue.OptionsColumn.AllowEdit = false;
            this.gcMarginValue.OptionsColumn.AllowMove = false;
            this.gcMarginValue.OptionsColumn.AllowShowHide = false;
            this.gcMarginValue.OptionsFilter.AllowAutoFilter = false;
            this.gcMarginValue.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemSpinEdit1
            // 
            resources.ApplyResources(this.repositoryItemSpinEdit1, "repositoryItemSpinEdit1");
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemSpinEdit1.Buttons"))))});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // operation
            // 
            this.operation.AppearanceHeader.Options.UseTextOptions = true;
            this.operation.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.operation, "operation");
            this.operation.ColumnEdit = this.ButtonEdit1;
            this.operation.Name = "operation";
            this.operation.OptionsColumn.AllowMove = false;
            this.operation.OptionsColumn.AllowShowHide = false;
            this.operation.OptionsFilter.AllowAutoFilter = false;
            this.operation.OptionsFilter.AllowFilter = false;
            // 
            // ButtonEdit1
            // 
            this.ButtonEdit1.Appearance.Options.UseTextOptions = true;
            this.ButtonEdit1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.ButtonEdit1, "ButtonEdit1");
            resources.ApplyResources(serializableAppearanceObject1, "serializableAppearanceObject1");
            serializableAppearanceObject1.Options.UseFont = true;
            serializableAppearanceObject1.Options.UseTextOptions = true;
            serializableAppearanceObject1.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(serializableAppearanceObject2, "serializableAppearanceObject2");
            serializableAppearanceObject2.Options.UseFont = true;
            serializableAppearanceObject2.Options.UseTextOptions = true;
            serializableAppearanceObject2.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(serializableAppearanceObject3, "serializableAppearanceObject3");
            serializableAppearanceObject3.Options.UseFont = true;
            serializableAppearanceObject3.Options.UseTextOptions = true;
            serializableAppearanceObject3.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(serializableAppearanceObject4, "serializableAppearanceObject4");
            serializableAppearanceObject4.Options.UseFont = true;
            serializableAppearanceObject4.Options.UseTextOptions = true;
            serializableAppearanceObject4.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ButtonEdit1.Buttons"))), resources.GetString("ButtonEdit1.Buttons1"), ((int)(resources.GetObject("ButtonEdit1.Buttons2"))), ((bool)(resources.GetObject("ButtonEdit1.Buttons3"))), ((bool)(resources.GetObject("ButtonEdit1.Buttons4"))), ((bool)(resources.GetObject("ButtonEdit1.Buttons5"))), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("ButtonEdit1.Buttons6"), resources.GetObject("ButtonEdit1.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("ButtonEdit1.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("ButtonEdit1.Buttons9"))))});
            this.ButtonEdit1.HtmlImages = this.imageCollection1;
            this.ButtonEdit1.Name = "ButtonEdit1";
            this.ButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit1_ButtonClick);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "insert.ico");
            this.imageCollection1.Images.SetKeyName(1, "update.ico");
            this.imageCollection1.Images.SetKeyName(2, "delete.ico");
            this.imageCollection1.Images.SetKeyName(3, "export.ico");
            this.imageCollection1.Images.SetKeyName(4, "reset.ico");
            this.imageCollection1.Images.SetKeyName(5, "search.ico");
            this.imageCollection1.Images.SetKeyName(6, "save.ico");
            this.imageCollection1.Images.SetKeyName(7, "up.ico");
            this.imageCollection1.Images.SetKeyName(8, "down.ico");
            // 
            // termCBE
            // 
            resources.ApplyResources(this.termCBE, "termCBE");
            this.termCBE.Name = "termCBE";
            this.termCBE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("termCBE.Properties.Buttons"))))});
            this.termCBE.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl17
            // 
            resources.ApplyResources(this.labelControl17, "labelControl17");
            this.labelControl17.Name = "labelControl17";
            // 
            // labelControl19
            // 
            resources.ApplyResources(this.labelControl19, "labelControl19");
            this.labelControl19.Name = "labelControl19";
            // 
            // btNew
            // 
            resources.ApplyResources(this.btNew, "btNew");
            this.btNew.Name = "btNew";
            this.btNew.Click += new System.EventHandler(this.btNew_Click);
            // 
            // MarginValueTE
            // 
            resources.ApplyResources(this.MarginValueTE, "MarginValueTE");
            this.MarginValueTE.Name = "MarginValueTE";
            this.MarginValueTE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.MarginValueTE.Properties.DisplayFormat.FormatString = "{0:F2}";
            this.MarginValueTE.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.MarginValueTE.Properties.Mask.EditMask = resources.GetString("MarginValueTE.Properties.Mask.EditMask");
            this.MarginValueTE.Properties.MaxLength = 6;
            this.MarginValueTE.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            131072});
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.simpleButton1, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.simpleButton2, 3, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // simpleButton1
            // 
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            resources.ApplyResources(this.simpleButton2, "simpleButton2");
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.tableLayoutPanel9);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.labelControl22, 0, 2);
            this.tableLayoutPanel9.Controls.Add(this.labelControl23, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.labelControl24, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.labelControl28, 3, 3);
            this.tableLayoutPanel9.Controls.Add(this.spinEdit1, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.spinEdit2, 1, 1);
            this.tableLayoutPanel9.Controls.Add(this.spinEdit3, 1, 2);
            this.tableLayoutPanel9.Controls.Add(this.labelControl25, 2, 0);
            this.tableLayoutPanel9.Controls.Add(this.labelControl26, 2, 1);
            this.tableLayoutPanel9.Controls.Add(this.labelControl27, 2, 2);
            this.tableLayoutPanel9.Controls.Add(this.labelControl79, 5, 1);
            this.tableLayoutPanel9.Controls.Add(this.btnTradetime, 4, 1);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // labelControl22
            // 
            resources.ApplyResources(this.labelControl22, "labelControl22");
            this.labelControl22.Name = "labelControl22";
            // 
            // labelControl23
            // 
            resources.ApplyResources(this.labelControl23, "labelControl23");
            this.labelControl23.Name = "labelControl23";
            // 
            // labelControl24
            // 
            resources.ApplyResources(this.labelControl24, "labelControl24");
            this.labelControl24.Name = "labelControl24";
            // 
            // labelControl28
            // 
            resources.ApplyResources(this.labelControl28, "labelControl28");
            this.labelControl28.Name = "labelControl28";
            // 
            // spinEdit1
            // 
            resources.ApplyResources(this.spinEdit1, "spinEdit1");
            this.spinEdit1.Name = "spinEdit1";
            this.spinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit1.Properties.DisplayFormat.FormatString = "{0:F2}";
            this.spinEdit1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.spinEdit1.Properties.Mask.EditMask = resources.GetString("spinEdit1.Properties.Mask.EditMask");
            this.spinEdit1.Properties.MaxLength = 6;
            this.spinEdit1.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            131072});
            // 
            // spinEdit2
            // 
            resources.ApplyResources(this.spinEdit2, "spinEdit2");
            this.spinEdit2.Name = "spinEdit2";
            this.spinEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit2.Properties.DisplayFormat.FormatString = "{0:F2}";
            this.spinEdit2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.spinEdit2.Properties.Mask.EditMask = resources.GetString("spinEdit2.Properties.Mask.EditMask");
            this.spinEdit2.Properties.MaxLength = 6;
            this.spinEdit2.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            131072});
            // 
            // spinEdit3
            // 
            resources.ApplyResources(this.spinEdit3, "spinEdit3");
            this.spinEdit3.Name = "spinEdit3";
            this.spinEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit3.Properties.DisplayFormat.FormatString = "{0:F2}";
            this.spinEdit3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.spinEdit3.Properties.Mask.EditMask = resources.GetString("spinEdit3.Properties.Mask.EditMask");
            this.spinEdit3.Properties.MaxLength = 6;
            this.spinEdit3.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            131072});
            // 
            // labelControl25
            // 
            resources.ApplyResources(this.labelControl25, "labelControl25");
            this.labelControl25.Name = "labelControl25";
            // 
            // labelControl26
            // 
            resources.ApplyResources(this.labelControl26, "labelControl26");
            this.labelControl26.Name = "labelControl26";
            // 
            // labelControl27
            // 
            resources.ApplyResources(this.labelControl27, "labelControl27");
            this.labelControl27.Name = "labelControl27";
            // 
            // labelControl79
            // 
            resources.ApplyResources(this.labelControl79, "labelControl79");
            this.labelControl79.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl79.Appearance.Options.UseForeColor = true;
            this.labelControl79.Name = "labelControl79";
            // 
            // btnTradetime
            // 
            resources.ApplyResources(this.btnTradetime, "btnTradetime");
            this.btnTradetime.Name = "btnTradetime";
            this.btnTradetime.Click += new System.EventHandler(this.btnTradetime_Click);
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // AddProduct
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AddProduct";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ckSymbolO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckSymbolC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckSymbolU.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ckTradeN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckTradeP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SymbolTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SymbolCNTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SymbolENTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TradingStyleCBE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SymbolGroupIDCBE.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ResourceGroupCBE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RelePairCBE.Properties)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BilateralLimitTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDefValues.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderMinTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderMaxTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LmtOrdPriceSpreadTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit12.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OneclickPriceLimitTE.Properties)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.term)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.termCBE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarginValueTE.Properties)).EndInit();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        /// <summary>
        /// Changing the selection reloads the pair list and, in Add mode, fills the symbol group
        /// and trading style.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit ResourceGroupCBE;
        private DevExpress.XtraEditors.ComboBoxEdit RelePairCBE;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        /// <summary>
        /// These three captions get a "(XXX):" currency suffix each time a pair is chosen.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit BilateralLimitTE;
        private DevExpress.XtraEditors.TextEdit OrderMinTE;
        private DevExpress.XtraEditors.TextEdit OrderMaxTE;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        /// <summary>
        /// textEdit8 to textEdit12 show Nodecimal, Bignumoffset, Bignums, Pointsdigit and
        /// FwdDispDps of the chosen pair, filled by BindYgPair.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit8;
        private DevExpress.XtraEditors.TextEdit textEdit9;
        private DevExpress.XtraEditors.TextEdit textEdit10;
        private DevExpress.XtraEditors.TextEdit textEdit11;
        private DevExpress.XtraEditors.TextEdit textEdit12;
        /// <summary>
        /// Shows the empty-field markers set by checkEmpty, with icons aligned to the right of each
        /// control.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gcTerm;
        private DevExpress.XtraGrid.Columns.GridColumn gcMarginValue;
        private DevExpress.XtraGrid.Columns.GridColumn operation;
        /// <summary>
        /// Delete button in the grid's operation column; its click runs ButtonEdit1_ButtonClick.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ButtonEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit termCBE;
        /// <summary>
        /// Editor for the grid's Term column. Its items come from BindtermCBE, and
        /// term_EditValueChanging checks each change.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox term;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.SimpleButton btNew;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        /// <summary>
        /// ckSymbolU, ckSymbolO and ckSymbolC share radio group 2; getYgSymbol maps them to status
        /// "U", "O" and "C".
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit ckSymbolO;
        private DevExpress.XtraEditors.CheckEdit ckSymbolC;
        private DevExpress.XtraEditors.CheckEdit ckSymbolU;
        private DevExpress.XtraEditors.LabelControl lcSymbolType;
        private DevExpress.XtraEditors.LabelControl labelControl44;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// ckTradeN and ckTradeP share radio group 1; getYgSymbol maps them to trade status "N" and
        /// "P".
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit ckTradeN;
        private DevExpress.XtraEditors.CheckEdit ckTradeP;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lbUnit;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit SymbolTE;
        private DevExpress.XtraEditors.TextEdit SymbolCNTE;
        private DevExpress.XtraEditors.TextEdit SymbolENTE;
        private DevExpress.XtraEditors.ComboBoxEdit TradingStyleCBE;
        private DevExpress.XtraEditors.ComboBoxEdit SymbolGroupIDCBE;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.TextEdit LmtOrdPriceSpreadTE;
        private DevExpress.XtraEditors.SpinEdit spDefValues;
        /// <summary>
        /// Percent margin for the next term row that btNew adds.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit MarginValueTE;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        /// <summary>
        /// spinEdit1, spinEdit2 and spinEdit3 hold, as percents, DefaultInitialMarginRate,
        /// DefaultMarginRate and DefaultForcedUnwind; getYgSymbol divides them by 100 and Interface
        /// multiplies them back.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraEditors.SpinEdit spinEdit2;
        private DevExpress.XtraEditors.SpinEdit spinEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        /// <summary>
        /// Opens the Tradetime dialog; btnTradetime_Click sets btnTradingTime, which the OK handler
        /// requires for new or re-keyed products.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnTradetime;
        private DevExpress.XtraEditors.LabelControl labelControl79;
        private DevExpress.XtraEditors.TextEdit OneclickPriceLimitTE;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        #endregion
    }
}
