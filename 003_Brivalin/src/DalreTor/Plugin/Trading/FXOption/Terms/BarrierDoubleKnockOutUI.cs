/*
 * Edits the terms of a double knock-out barrier FX option and keeps them in step with an
 * FXOptionOrder, of which only NoSides[0] is used. Assigning FXOptionOrder runs cal, which pushes
 * order values into the editors while the trigger flag is set, so most change handlers return
 * early instead of writing back or raising onTermsValueChanged. Reading FXOptionOrder runs
 * getOrder, which copies every editor back into the same order object. User edits go through the
 * handlers, which validate with the error providers, update single order fields and report
 * changes. IOptionBLLService must be set before the first order is assigned, and the handlers
 * expect an order to be present.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Ats.Foundation.Utils;
using Ats.Pingo.Common;
using Brivalin.Quariro.Utils.UI;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Brivalin.Quariro.Utils.Public;
using Ats.Foundation.Utils.Logger;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;

namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Terms
{
    public partial class BarrierDoubleKnockOutUI : AbstractOptionTerms
    {
        public BarrierDoubleKnockOutUI()
        {
            InitializeComponent();
        }

		/// <summary>
		/// Supplies quanto currencies, per-pair market data and date advancing; BindQuanto calls it
		/// on the first order assignment, so it has to be set before that.
		/// </summary>
		public IOptionBLLService IOptionBLLService { get; set; }

		private string group = "Barrier";

		public override string Group
		{
			get { return this.group; }
			set { this.group = value; }
		}

		/// <summary>
		/// Written into order.OrdType by getOrder each time the order is read.
		/// </summary>
		private string type = "Double Knock Out";

		public override string Type
		{
			get { return this.type; }
			set { this.type = value; }
		}

		/// <summary>
		/// Becomes true after the first cal, so the quanto currency list is loaded only once per
		/// panel.
		/// </summary>
		private bool yesOrno = false;

		/// <summary>
		/// True while code sets the two settlement check boxes itself, so their CheckedChanged
		/// handlers return at once instead of flipping each other back and forth.
		/// </summary>
		private bool check = false;

		/// <summary>
		/// True while cal copies order values into the editors; the change handlers that test it
		/// skip validation, order updates and change notifications during that fill.
		/// </summary>
		private bool trigger = false;

		FXOptionOrder order = null;

		/// <summary>
		/// The getter syncs the editors into the order before returning it, so callers always get
		/// the panel's current values; the setter stores the order and refreshes every editor from
		/// it.
		/// </summary>
		public override FXOptionOrder FXOptionOrder
		{
			get
			{
				this.getOrder();
				return this.order;
			}

			set
			{
				this.order = value;
				cal();
			}
		}

		/// <summary>
		/// Copies editor values into NoSides[0]. The currency radio items hold the two pair halves,
		/// so with items "EUR" and "USD", index 0 gives Currency EUR and Currency2 USD, and index 1
		/// swaps them.
		/// </summary>
		private void getOrder()
		{
			this.order.OrdType = this.type;

            if (this.rgCallPutCur.SelectedIndex == 0)
			{
                this.order.NoSides[0].Currency = this.rgCallPutCur.Properties.Items[0].Description;
                this.order.NoSides[0].Currency2 = this.rgCallPutCur.Properties.Items[1].Description;
			}
            else if (this.rgCallPutCur.SelectedIndex == 1)
			{
				this.order.NoSides[0].Currency = this.rgCallPutCur.Properties.Items[1].Description;
                this.order.NoSides[0].Currency2 = this.rgCallPutCur.Properties.Items[0].Description;
			}
            
            // Index 0 of rgCallPut maps to "C" and index 1 to "P"; setCallPut applies the reverse
            // mapping.
            if (this.rgCallPut.SelectedIndex == 0)
			{
                this.order.NoSides[0].PutOrCall = "C";
			}
            else if (this.rgCallPut.SelectedIndex == 1)
			{
                this.order.NoSides[0].PutOrCall = "P";
			}

            this.order.NoSides[0].IsQuanto = this.ceQuant.Checked;

			// When the box is unchecked, QuantoCurrency keeps whatever value it already had.
			if (this.order.NoSides[0].IsQuanto)
			{
				this.order.NoSides[0].QuantoCurrency = this.comboQuanto.Text;
			}

            this.order.NoSides[0].ReferenceMkt = this.textMkt.Text;
            // Date editors hold yyyy/MM/dd text, and removing the slashes stores yyyyMMdd, the
            // format setOther splits back up.
            this.order.NoSides[0].MaturityMonthYear = this.mdtInputDateEx1.Text.Replace("/", "");
            this.order.NoSides[0].DeliveryDate = this.mdtInputDateEx2.Text.Replace("/", "");
            this.order.NoSides[0].PremiumDate = this.mdtInputDateEx3.Text.Replace("/", "");
            // "HH:mm" becomes "HHmm", matching the four-digit time that setCauseByPair splits with
            // a colon.
            this.order.NoSides[0].CutTime = this.comboTime.Text.Replace(":", "");
            this.order.NoSides[0].CutoffTimeZone = this.comboCcy.Text;
			// A checked checkEdit2 means "F", anything else "N"; setOther and the check box
			// handlers use the same mapping.
			this.order.NoSides[0].SettlMethod = this.checkEdit2.Checked ? "F" : "N";

			// A non-quanto order takes the selected pair half as the notional currency, and an
			// unselected group (index -1) leaves it unchanged; a quanto order always uses the
			// quanto currency.
			if (!this.order.NoSides[0].IsQuanto)
			{
				if (this.rgNotional.SelectedIndex == 0)
				{
                    this.order.NoSides[0].LastQtyCurrency = this.rgNotional.Properties.Items[0].Description;
				}
                else if (this.rgNotional.SelectedIndex == 1)
				{
                    this.order.NoSides[0].LastQtyCurrency = this.rgNotional.Properties.Items[1].Description;
				}
			}
			else
			{
                this.order.NoSides[0].LastQtyCurrency = this.order.NoSides[0].QuantoCurrency;
			}

			decimal OrderQty;

			// Unparseable notional text keeps the previous OrderQty (rebates and strike alike).
			if (decimal.TryParse(this.ibNotional.Text, out OrderQty))
			{
                this.order.NoSides[0].OrderQty = OrderQty;
			}

			decimal BarrierUpRebate;

			if (decimal.TryParse(this.inputUpRebate.Text, out BarrierUpRebate))
			{
                this.order.NoSides[0].BarrierRebate = BarrierUpRebate;
			}

			decimal BarrierDownRebate;
			if (decimal.TryParse(this.inputDownRebate.Text, out BarrierDownRebate))
			{
                this.order.NoSides[0].BarrierDownRebate = BarrierDownRebate;
			}

			decimal StrikePrice;
			if (decimal.TryParse(this.spinStrike.EditValue.ToString(), out StrikePrice))
			{
                this.order.NoSides[0].StrikePrice = StrikePrice;
			}

            // Unlike the fields above, the barriers go through decimal.Parse, so they are always
            // written, and a non-numeric editor value throws out of getOrder.
            this.order.NoSides[0].Barrier = decimal.Parse(this.spinUpBarrier.EditValue.ToString());
            this.order.NoSides[0].BarrierDown = decimal.Parse(this.spinDownBarrier.EditValue.ToString());

			decimal BarrierDownRebate1;

			if (decimal.TryParse(this.inputDownRebate.Text, out BarrierDownRebate1))
			{
                this.order.NoSides[0].BarrierDownRebate = BarrierDownRebate1;
			}

			// Resets the fields that have no editor on this panel to empty or zero, so whatever
			// the order held there is not sent with it.
			this.order.NoSides[0].ExerciseStyle = "";
			this.order.NoSides[0].Comments = "";
			this.order.NoSides[0].BarrierWindowsType = "";
			this.order.NoSides[0].BarrierWindowsDate = "";
			this.order.NoSides[0].BarrierType = 0;
			this.order.NoSides[0].OneTouchType = "";
		}
		
	

		/// <summary>
		/// 设置组件是否可用.
		/// </summary>
		/// <param name="flag">可用：true；不可用：false。</param>
		public override void setEnable(bool flag)
		{
			this.Enabled = flag;
		}

		/// <summary>
		/// Marshals onto the UI thread first. False disables every editor; true re-enables only the
		/// two rebate inputs and leaves the other editors as they were.
		/// </summary>
		public override void setEnable1(bool flag)
		{
			if(this.InvokeRequired)
			{
				SimpleBool sb = new SimpleBool(this.setEnable1);
				this.Invoke(sb, new object[] { flag });
				return;
			}

			if (!flag)
			{
                this.rgCallPutCur.Enabled = false;
                this.rgCallPut.Enabled = false;
                this.ceQuant.Enabled = false;
                this.comboQuanto.Enabled = false;
                this.spinStrike.Enabled = false;
                this.textMkt.Enabled = false;
                this.mdtInputDateEx1.Enabled = false;
                this.mdtInputDateEx2.Enabled = false;
                this.mdtInputDateEx3.Enabled = false;
                this.comboTime.Enabled = false;
                this.comboCcy.Enabled = false;
                this.spinUpBarrier.Enabled = false;
                this.spinDownBarrier.Enabled = false;
                this.rgNotional.Enabled = false;
				this.ibNotional.Enabled = false;
				this.checkEdit2.Enabled = false;
				this.checkEdit3.Enabled = false;
				this.inputUpRebate.Enabled = false;
				this.inputDownRebate.Enabled = false;
			}
			else
			{
				this.inputUpRebate.Enabled = true;
				this.inputDownRebate.Enabled = true;
			}
		}

		/// <summary>
		/// 关于Send按钮，设置组件是否可用,会在组件“Change”后调用。.
		/// </summary>
		public override void OnChange()
		{
			// Marshals onto the UI thread, then locks all terms except the two settlement check
			// boxes, which it enables.
			if(this.InvokeRequired)
			{
				Action ac = new Action(this.OnChange);
				this.Invoke(ac);
				return;
			}
            
            this.rgCallPutCur.Enabled = false;
            this.rgCallPut.Enabled = false;
            this.ceQuant.Enabled = false;
            this.comboQuanto.Enabled = false;
            this.spinStrike.Enabled = false;
            this.textMkt.Enabled = false;
            this.mdtInputDateEx1.Enabled = false;
            this.mdtInputDateEx2.Enabled = false;
            this.mdtInputDateEx3.Enabled = false;
            this.comboTime.Enabled = false;
            this.comboCcy.Enabled = false;
            this.spinUpBarrier.Enabled = false;
            this.spinDownBarrier.Enabled = false;
            this.rgNotional.Enabled = false;
			this.ibNotional.Enabled = false;
			this.checkEdit2.Enabled = true;
			this.checkEdit3.Enabled = true;
            this.inputUpRebate.Enabled = false;
            this.inputDownRebate.Enabled = false;
		}

		/// <summary>
		/// 校验组件的值.
		/// </summary>
		/// <returns>存在错误：true；没有错误：false。</returns>
		public override bool ValidateValues(bool flag)
		{
			// The || stops at the first check that returns true, so once checkError finds an error
			// the date checks do not run and their error icons stay as they were.
			if (this.checkError() || this.checkDate1() || this.checkDate2() || this.checkDate3())
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 选择主推币对改变。
		/// </summary>
		/// <param name="pair">选择的币对</param>
		public override void onPairChanged(string pair)
		{
			// All four helpers read this.order.Symbol, so the order must already carry the new
			// pair when this runs.
			this.setCallPutCur();
			this.setNotional();
			this.setRebate();
			this.setCauseByPair();			
		}

        /// <summary>
        /// 得到汇总的表格
        /// </summary>
        /// <returns>汇总的表</returns>
        public override List<SummaryRow> GetSummary()
        {
            // Returns the barrier and rebate editors' text unformatted, in the order up barrier,
            // down barrier, up rebate, down rebate.
            List<SummaryRow> result = new List<SummaryRow>();

            SummaryRow upBarrier = new SummaryRow("UpBarrier:", this.spinUpBarrier.EditValue.ToString());
            SummaryRow downBarrier = new SummaryRow("DownBarrier:", this.spinDownBarrier.EditValue.ToString());
            SummaryRow upRebate = new SummaryRow("UpRebate:", this.inputUpRebate.Text);
            SummaryRow downRebate = new SummaryRow("DownRebate:", this.inputDownRebate.Text);
            
            result.Add(upBarrier);
            result.Add(downBarrier);
            result.Add(upRebate);
            result.Add(downRebate);
            return result;
        }

		#region 设备检测完成----进入计算

		/// <summary>
		/// 根据订单的值，设置各组件.
		/// </summary>
		private void cal()
		{
			// 第一次进入
			if (!yesOrno)
			{
				// Needs IOptionBLLService; setQuanto iterates the list loaded here, so this must
				// run before the fill below.
				this.BindQuanto();
				this.yesOrno = true;
			}
		
			if (this.order != null)
			{
				// 开始赋值
				this.trigger = true;
				// setQuanto runs before setNotional because setNotional reads ceQuant.Checked and
				// comboQuanto.Text to decide which notional currencies to offer.
				this.setRebate();
				this.setCauseByPair();
				this.setOther();
				this.setQuanto();
				this.setCallPutCur();
				this.setCallPut();
				this.setNotional();
				this.setStrike();
				this.setNotionalAmount();
				this.trigger = false;

				// Runs after trigger is cleared, so the premium date it sets raises
				// mdtInputDateEx3's handler normally, which validates the date and stores it in
				// PremiumDate.
				this.setDate(this.first);
			}
		}

		/// <summary>
		/// Starts at 1 and setDate increments it, so only the first order assignment derives the
		/// premium date from the trade date.
		/// </summary>
		private int first = 1;

        /// <summary>
        /// Sets the premium date to the trade date advanced by "2D" through the service; the trade
        /// date must be all digits once its dashes are removed, or int.Parse throws.
        /// </summary>
        private void setDate(int i)
		{
			if (i == 1)
			{
				string TradeDate = CommonServer.GetTradeDate().Replace("-", "");

				if (this.order != null)
				{
                    this.mdtInputDateEx3.Text = this.IOptionBLLService.AdvanceDate(this.order.Symbol, int.Parse(TradeDate), "2D").ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                    this.mdtInputDateEx3.CurrentDate = DateTime.Parse(this.mdtInputDateEx3.Text);
				}

				this.first++;
			}
		}

		/// <summary>
		/// Uses the same Invoke pattern as the other set methods: a call from another thread
		/// re-runs it on the UI thread and returns.
		/// </summary>
		private void setStrike()
		{
			if (this.InvokeRequired)
			{
				Simple sb = new Simple(this.setStrike);
				this.Invoke(sb);
				return;
			}

            this.spinStrike.Text = this.order.NoSides[0].StrikePrice.ToString();
		}

		/// <summary>
		/// 根据币对来判断。
		/// </summary>
		private void setCauseByPair()
        {
            if (this.InvokeRequired)
            {
                Simple sb = new Simple(this.setCauseByPair);
                this.Invoke(sb);
                return;
            }


            // Exactly one PairMark fills market, time zone and cut time; the stored time must have
            // at least four characters, as "HHmm" becomes "HH:mm". Zero or several matches blank
            // all three, and an empty Symbol leaves them untouched.
            if (!string.IsNullOrEmpty(this.order.Symbol))
            {
                List<PairMark> result = IOptionBLLService.getPairMark(this.order.Symbol);

                if (result.Count == 1)
                {
                    this.textMkt.Text = result[0].ReferenceMkt;
                    this.comboCcy.Text = result[0].Address;
                    this.comboTime.Text = result[0].Time.Substring(0, 2) + ":" + result[0].Time.Substring(2, 2);
                }
                else
                {
                    this.textMkt.Text = "";
                    this.comboCcy.Text = "";
                    this.comboTime.Text = "";
                }
            }
			
		}

        /// <summary>
        /// 设置其它
        /// </summary>
        private void setOther()
        {
            if (this.InvokeRequired)
            {
                Simple sb = new Simple(this.setOther);
                this.Invoke(sb);
                return;
            }

            //(1)交割形式。
            if (order.NoSides[0].SettlMethod == "N")
            {
                // Any SettlMethod other than "N", null included, selects checkEdit2 in the else
                // branch; check is held true while both boxes change so their handlers do not
                // write SettlMethod back.
                this.check = true;
                this.checkEdit2.Checked = false;
                this.checkEdit3.Checked = true;
                this.check = false;
            }
            else 
            {
                this.check = true;
                this.checkEdit3.Checked = false;
                this.checkEdit2.Checked = true;
                this.check = false;
            }

            //下触及价格
            string BarrierDown = this.order.NoSides[0].BarrierDown.ToString();

            if (!string.IsNullOrEmpty(BarrierDown))
            {
                this.spinDownBarrier.Text = BarrierDown;
            }
            else
            {
                this.spinDownBarrier.Text = "0";
            }

            //上触及价格
            string Barrier = this.order.NoSides[0].Barrier.ToString();

            if (!string.IsNullOrEmpty(Barrier))
            {
                this.spinUpBarrier.Text = Barrier;
            }
            else
            {
                this.spinUpBarrier.Text = "0";
            }

            //上返佣
            if (!string.IsNullOrEmpty(this.order.NoSides[0].BarrierRebate.ToString()))
            {
                this.inputUpRebate.Text = this.order.NoSides[0].BarrierRebate.ToString();
            }
            else
            {
                this.inputUpRebate.Text = "0";
            }

            //下返佣
            if (!string.IsNullOrEmpty(this.order.NoSides[0].BarrierDownRebate.ToString()))
            {
                this.inputDownRebate.Text = this.order.NoSides[0].BarrierDownRebate.ToString();
            }
            else
            {
                this.inputDownRebate.Text = "0";
            }

            //行权日期
            if (!string.IsNullOrEmpty(this.order.NoSides[0].MaturityMonthYear))
            {
                // A stored yyyyMMdd string must have at least eight characters to be split into
                // yyyy/MM/dd; an empty expiry defaults to one month after today, while empty
                // delivery and premium dates leave their editors unchanged.
                this.mdtInputDateEx1.Text = this.order.NoSides[0].MaturityMonthYear.Substring(0, 4) + "/" + this.order.NoSides[0].MaturityMonthYear.Substring(4, 2) + "/" + this.order.NoSides[0].MaturityMonthYear.Substring(6, 2);
            }
            else
            {
                this.mdtInputDateEx1.Text = System.DateTime.Now.AddMonths(1).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
            }

            //交割日期
            if (!string.IsNullOrEmpty(this.order.NoSides[0].DeliveryDate))
            {
                this.mdtInputDateEx2.Text = this.order.NoSides[0].DeliveryDate.Substring(0, 4) + "/" + this.order.NoSides[0].DeliveryDate.Substring(4, 2) + "/" + this.order.NoSides[0].DeliveryDate.Substring(6, 2);
            }

            //期权费结算日
            if (!string.IsNullOrEmpty(this.order.NoSides[0].PremiumDate))
            {
                this.mdtInputDateEx3.Text = this.order.NoSides[0].PremiumDate.Substring(0, 4) + "/" + this.order.NoSides[0].PremiumDate.Substring(4, 2) + "/" + this.order.NoSides[0].PremiumDate.Substring(6, 2);
            }

        }

		private void setCallPutCur()
		{
			if (this.InvokeRequired)
			{
				Simple sb = new Simple(this.setCallPutCur);
				this.Invoke(sb);
				return;
			}

			// 币种初始值
			if (!string.IsNullOrEmpty(this.order.Symbol))
			{
				// "EUR/USD" gives items "EUR" and "USD". A side Currency matching neither half
				// selects index 0; otherwise the UnderlyingCurrency decides: "EUR" selects 0 and
				// anything else, such as "USD", selects 1.
				string[] strs = this.order.Symbol.Split('/');
                this.rgCallPutCur.Properties.Items[0].Description = strs[0];
                this.rgCallPutCur.Properties.Items[1].Description = strs[1];

				// 判断NoSides[0].Currency的值是否和主要币对一致
				if (this.order.NoSides[0].Currency != strs[0] && this.order.NoSides[0].Currency != strs[1])
				{
                    this.rgCallPutCur.SelectedIndex = 0;
				}
				else if (this.order.NoSides[0].UnderlyingCurrency == strs[0])
				{
                    this.rgCallPutCur.SelectedIndex = 0;
				}
				else
				{
                    this.rgCallPutCur.SelectedIndex = 1;
				}
			}

		}

		private void setRebate()
		{
			if (this.InvokeRequired)
			{
				Simple sb = new Simple(this.setRebate);
				this.Invoke(sb);
				return;
			}

			// The rebate labels show the second pair currency, USD for "EUR/USD"; an order without a
			// pair yet leaves them as they are.
			if (!string.IsNullOrEmpty(this.order.Symbol))
			{
				string[] strs = this.order.Symbol.Split('/');
                this.setLcRebateCurByLanguage(strs[1]);
			}
		}

		/// <summary>
		/// "P" selects the put item and any other value, empty included, selects call; nothing
		/// changes while the order has no pair.
		/// </summary>
		private void setCallPut()
		{
			if (this.InvokeRequired)
			{
				Simple sb = new Simple(this.setCallPut);
				this.Invoke(sb);
				return;
			}

			if (!string.IsNullOrEmpty(this.order.Symbol))
			{
                if (this.order.NoSides[0].PutOrCall == "P")
				{
                    this.rgCallPut.SelectedIndex = 1;
				}
				else
				{
                    this.rgCallPut.SelectedIndex = 0;
				}
			}
		}

        /// <summary>
        /// Holds the quanto currency mapping from the service; BindQuanto replaces this initial
        /// empty instance and takes the values listed in comboQuanto from it.
        /// </summary>
        private Ats.Foundation.Utils.BidirectionalMapping<string, string> quantoMap = new Ats.Foundation.Utils.BidirectionalMapping<string, string>();

		private List<string> quantoList = null;

		private void BindQuanto()
		{
			this.quantoMap = this.IOptionBLLService.getYKFXOQuantoCCY();
			this.quantoList = this.quantoMap.GetAllT2();
		}

		/// <summary>
		/// Rebuilds the combo from quantoList on every fill and selects the entry equal to
		/// QuantoCurrency; with list A, B, C and QuantoCurrency B the index is 1, and no match
		/// selects the first entry. The combo is enabled for a quanto order but not disabled
		/// otherwise.
		/// </summary>
		private void setQuanto()
		{
			if (this.InvokeRequired)
			{
				Simple sb = new Simple(this.setQuanto);
				this.Invoke(sb);
				return;
			}

            this.ceQuant.Checked = this.order.NoSides[0].IsQuanto;
            if (this.order.NoSides[0].IsQuanto)
            {
                this.comboQuanto.Enabled = true;
            }

			this.comboQuanto.Properties.Items.Clear();
			int temp = 0;
			bool found = false;

			foreach (string quanto in this.quantoList)
			{
				this.comboQuanto.Properties.Items.Add(quanto);

                if (quanto == this.order.NoSides[0].QuantoCurrency)
				{
                    this.comboQuanto.SelectedIndex = temp;
					found = true;
				}

				temp++;
			}

            if (!found)
            {
                this.comboQuanto.SelectedIndex = 0;
            }
		}

		/// <summary>
		/// Clears the selection first. Non-quanto orders get the two pair halves as items,
		/// selecting index 1 when LastQtyCurrency equals the second half ("USD" in "EUR/USD") and 0
		/// otherwise; quanto orders get a single item, the current quanto currency. Without a pair,
		/// a non-quanto panel keeps its old items with nothing selected.
		/// </summary>
		private void setNotional()
		{
			if (this.InvokeRequired)
			{
				Simple sb = new Simple(this.setNotional);
				this.Invoke(sb);
				return;
			}
			
			this.rgNotional.SelectedIndex = -1;
			if (!this.ceQuant.Checked)
			{
                if (!string.IsNullOrEmpty(this.order.Symbol))
				{
					string[] temp = this.order.Symbol.Split('/');

					this.rgNotional.Properties.Items.Clear();
					this.rgNotional.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[]{
                        new DevExpress.XtraEditors.Controls.RadioGroupItem(null, temp[0]),
                        new DevExpress.XtraEditors.Controls.RadioGroupItem(null, temp[1])});

                    if (this.order.NoSides[0].LastQtyCurrency == temp[1])
					{
                        this.rgNotional.SelectedIndex = 1;
					}
					else
					{
                        this.rgNotional.SelectedIndex = 0;
					}
				}
			}
			else
			{
				this.rgNotional.Properties.Items.Clear();
				this.rgNotional.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[]{
                    new DevExpress.XtraEditors.Controls.RadioGroupItem(null, this.comboQuanto.Text)});
                this.rgNotional.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// 设置名义本金
		/// </summary>
		private void setNotionalAmount()
		{
			if (this.InvokeRequired)
			{
				Simple sb = new Simple(this.setNotionalAmount);
				this.Invoke(sb);
				return;
			}
			
            if (this.order.NoSides[0].OrderQty != 0)
			{
                this.ibNotional.EditValue = this.order.NoSides[0].OrderQty;
			}
			else
			{
				this.ibNotional.EditValue = "";
			}
		}
		#endregion

		/// <summary>
		/// 交割方式。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkEdit2_CheckedChanged(object sender, EventArgs e)
		{
			// Keeps the two settlement boxes opposite: checking or unchecking one sets the other
			// the other way and writes "F" or "N" into the order, with check set so the other
			// handler does not run its own update.
			if (this.check)
			{
				return;
			}

			if (this.checkEdit2.Checked)
			{
				this.check = true;
				this.checkEdit3.Checked = false;
                this.order.NoSides[0].SettlMethod = "F";
				this.check = false;
			}
			else
			{
				this.check = true;
				this.checkEdit3.Checked = true;
                this.order.NoSides[0].SettlMethod = "N";
				this.check = false;
			}            
		}

		/// <summary>
		/// Mirror of checkEdit2's handler: checked means "N", unchecked switches to checkEdit2 and
		/// "F".
		/// </summary>
		private void checkEdit3_CheckedChanged(object sender, EventArgs e)
		{
			if (this.check)
			{
				return;
			}

			if (this.checkEdit3.Checked)
			{
				this.check = true;
				this.checkEdit2.Checked = false;
                this.order.NoSides[0].SettlMethod = "N";
				this.check = false;
			}
			else
			{
				this.check = true;
				this.checkEdit2.Checked = true;
                this.order.NoSides[0].SettlMethod = "F";
				this.check = false;
			}
		}

		private void rgNotional_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.trigger)
			{
				return;
			}

            // setNotional sets the index to -1 before rebuilding the items, so a negative index
            // just means nothing is selected yet and nothing is reported.
            int i = this.rgNotional.SelectedIndex;

			// 没选择的时候
			if (i < 0)
			{
				return;
			}

            string str = this.rgNotional.Properties.Items[i].Description;
			this.onTermsValueChanged(ChangedType.NotionalCur, str);
		}

		private void ibNotional_EditValueChanged(object sender, EventArgs e)
        {
            // Errors are cleared before the trigger test, so a filled value never keeps an icon
            // from an earlier edit.
            this.dxErrorProvider2.ClearErrors();

			if (this.trigger)
			{
				return;
			}

			decimal a;

			// A parseable value that is zero or negative gets the "greater than zero" message, and
			// empty or unparseable text gets the "cannot be empty" message; the change is reported
			// in both cases.
			if (decimal.TryParse(this.ibNotional.EditValue.ToString(), out a))
			{
				if (a <= 0)
				{
                    // 值必须大于零
                    this.dxErrorProvider2.SetError(this.ibNotional, this.clientError1.DisplayCaption);
				}
			}
			else
			{
                // 值不能为空
                this.dxErrorProvider2.SetError(this.ibNotional, this.clientError4.DisplayCaption);
			}

			this.onTermsValueChanged(ChangedType.Notional, this.ibNotional.Text);
		}

		/// <summary>
		/// The selected half becomes UnderlyingCurrency, which setCallPutCur reads to choose the
		/// index on the next fill.
		/// </summary>
		private void rgCallPutCur_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.trigger)
			{
				return;
			}
            
            if (this.rgCallPutCur.SelectedIndex == 0)
			{
                this.order.NoSides[0].UnderlyingCurrency = this.rgCallPutCur.Properties.Items[0].Description;
			}
            else 
			{
                this.order.NoSides[0].UnderlyingCurrency = this.rgCallPutCur.Properties.Items[1].Description;
			}

            this.onTermsValueChanged(ChangedType.PutOrCallCur, this.rgCallPutCur.Text);
		}

		private void rgCallPut_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.trigger)
			{
				return;
			}

            this.onTermsValueChanged(ChangedType.PutOrCall, this.rgCallPut.Text);
		}

		private void ceQuant_CheckedChanged(object sender, EventArgs e)
		{
			if (this.trigger)
			{
				return;
			}

			// setNotional runs first and reads the new Checked state, so the notional list
			// switches between the pair halves and the quanto currency before the combo is enabled
			// or disabled.
			this.setNotional();

			// 是否选中
			if (this.ceQuant.Checked)
			{   
				this.comboQuanto.Enabled = true;
			}
			else
			{
				this.comboQuanto.Enabled = false;
			}

            this.order.NoSides[0].IsQuanto = this.ceQuant.Checked;
		}

		private void comboQuanto_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.trigger)
			{
				return;
			}

			// Rebuilds the notional list so that, for a quanto order, its single item follows the
			// newly selected currency.
			this.setNotional();
		}

		private void spinStrike_EditValueChanged(object sender, EventArgs e)
		{
            this.dxErrorProvider1.ClearErrors();

			if (this.trigger)
			{
				return;
			}

			decimal a;

			// Only a parseable value of zero or less is flagged here; checkError repeats this test
			// when the terms are validated.
			if (decimal.TryParse(this.spinStrike.EditValue.ToString(), out a))
			{
				if (a <= 0)
				{
                    this.dxErrorProvider1.SetError(this.spinStrike, this.clientError1.DisplayCaption);
				}
			}

			this.onTermsValueChanged(ChangedType.Strike, this.spinStrike.Text);
		}

		/// <summary>
		/// 行权日
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mdtInputDateEx1_EditValueChanged(object sender, EventArgs e)
		{
			DateTime temp = System.DateTime.Now;

			if (this.trigger)
			{
				return;
			}

			this.checkDate1();

			// MaturityMonthYear changes only when the editor parses as a date; the change is
			// reported either way, with a null value.
			if (System.DateTime.TryParse(this.mdtInputDateEx1.EditValue.ToString(), out temp))
			{
                this.order.NoSides[0].MaturityMonthYear = this.mdtInputDateEx1.Text.Replace("/", "");
			}

			this.onTermsValueChanged(ChangedType.Date, null);
		}

		/// <summary>
		/// 交割日
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mdtInputDateEx2_EditValueChanged(object sender, EventArgs e)
		{
			DateTime temp = System.DateTime.Now;

			if (this.trigger)
			{
				// During a fill, the expiry and premium dates are derived from the delivery date
				// only when the order lacks one of them (null); a fully dated order keeps its own
				// dates.
				if (this.order.NoSides[0].PremiumDate == null || this.order.NoSides[0].MaturityMonthYear == null)
				{
					if (System.DateTime.TryParse(this.mdtInputDateEx2.EditValue.ToString(), out temp))
					{
                        this.InitValueDate(this.order.Symbol);
					}
				}
				return;
			}

			this.checkDate2();

			// A valid delivery date is stored and then drives InitValueDate, which rewrites the
			// expiry and premium editors; their own handlers then store and validate those dates.
			if (System.DateTime.TryParse(this.mdtInputDateEx2.EditValue.ToString(), out temp))
			{
                this.order.NoSides[0].DeliveryDate = this.mdtInputDateEx2.Text.Replace("/", "");
                this.InitValueDate(this.order.Symbol);
			}
		}

		/// <summary>
		/// 期权费结算日
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mdtInputDateEx3_EditValueChanged(object sender, EventArgs e)
		{
            DateTime temp = System.DateTime.Now;

			if (this.trigger)
			{
				return;
			}

			this.checkDate3();

			// PremiumDate changes only for text that parses as a date; no change is reported for
			// this editor.
			if (System.DateTime.TryParse(this.mdtInputDateEx3.EditValue.ToString(), out temp))
			{
                this.order.NoSides[0].PremiumDate = this.mdtInputDateEx3.Text.Replace("/", "");
			}
		}

		private void spinDownBarrier_EditValueChanged(object sender, EventArgs e)
		{
            this.dxErrorProvider3.ClearErrors();

			if (this.trigger)
			{
				return;
			}

			decimal Low = decimal.Parse(this.spinDownBarrier.EditValue.ToString());
			decimal strikePrice = decimal.Parse(this.spinStrike.EditValue.ToString());
			
			// The down barrier must lie below both the strike and the order's LastSpotRate: with
			// strike 1.10 and spot 1.08, 1.05 passes and 1.09 is flagged because it is not below
			// the spot. The value is stored whether or not it passes.
			if (Low.CompareTo(strikePrice) < 0 && Low.CompareTo(this.order.NoSides[0].LastSpotRate) < 0)
			{
			}
			else
			{
                // 下跌界限小于即期价格和行权价格
                this.dxErrorProvider3.SetError(this.spinDownBarrier, this.clientError2.DisplayCaption);
			}
            this.order.NoSides[0].BarrierDown = decimal.Parse(this.spinDownBarrier.Text.Trim());
		}

		private void spinUpBarrier_EditValueChanged(object sender, EventArgs e)
		{
            this.dxErrorProvider4.ClearErrors();

			if (this.trigger)
			{
				return;
			}

			decimal high = decimal.Parse(this.spinUpBarrier.EditValue.ToString());
			decimal strikePrice = decimal.Parse(this.spinStrike.EditValue.ToString());

            // The up barrier must lie above both: with strike 1.10 and spot 1.08, 1.12 passes and
            // 1.09 is flagged because it is not above the strike. The value is stored either way.
            if (high.CompareTo(strikePrice) > 0 && high.CompareTo(this.order.NoSides[0].LastSpotRate) > 0)
			{
			}
			else
			{
                // 上涨界限大于即期价格和行权价格
                this.dxErrorProvider4.SetError(this.spinUpBarrier, this.clientError3.DisplayCaption);
			}
            this.order.NoSides[0].Barrier = decimal.Parse(this.spinUpBarrier.Text.Trim());
		}


		/// <summary>
		/// There is no trigger test, so this also runs while cal fills the panel; only parseable
		/// values reach BarrierDownRebate.
		/// </summary>
		private void inputDownRebate_EditValueChanged(object sender, EventArgs e)
		{
			decimal a;

			if (decimal.TryParse(this.inputDownRebate.EditValue.ToString(), out a))
			{
                this.order.NoSides[0].BarrierDownRebate = decimal.Parse(this.inputDownRebate.EditValue.ToString());
			}
		}

		/// <summary>
		/// Same as the down rebate: runs during fills too and stores only parseable values in
		/// BarrierRebate.
		/// </summary>
		private void inputUpRebate_EditValueChanged(object sender, EventArgs e)
		{
			decimal a;

			if (decimal.TryParse(this.inputUpRebate.EditValue.ToString(), out a))
			{
                this.order.NoSides[0].BarrierRebate = decimal.Parse(this.inputUpRebate.EditValue.ToString());
			}
		}
        
		#region 初始化日期
		/// <summary>
		/// Always uses a "2D" period; with no pair nothing is derived.
		/// </summary>
		private void InitValueDate(string pair)
		{
			string period = "2D";

			if (!string.IsNullOrEmpty(pair))
			{
				this.ValueDate(pair, period);
			}
		}

		/// <summary>
		/// Matches ValueDate's two string parameters so Invoke can re-run it on the UI thread.
		/// </summary>
		private delegate void SimpleDate(string str1, string str2);
		/// <summary>
		/// The expiry date is the delivery date D minus 2 days; if D-2 is a holiday for the pair it
		/// steps to D-3, and if that is also a holiday to D-4, which is used without checking. For
		/// example, with D-2 a holiday and D-3 not, the expiry date is D-3.
		/// </summary>
		private void ValueDate(string pair, string period)
		{
			if (this.InvokeRequired)
			{
				SimpleDate sd = new SimpleDate(this.ValueDate);
				this.Invoke(sd, new object[] { pair, period });
				return;
			}

			DateTime date = DateTime.Parse(this.mdtInputDateEx2.EditValue.ToString());
			// The holiday check takes the date as a yyyyMMdd integer.
			if (CommonServer.IsHoliday(pair, Convert.ToInt32(date.AddDays(-2).ToString("yyyyMMdd")))) 
			{ 
				if (CommonServer.IsHoliday(pair, Convert.ToInt32(date.AddDays(-3).ToString("yyyyMMdd"))))
				{
					// Formatted invariantly, like the premium date below, so "/" stays the
					// separator that the Replace("/", "") calls storing these dates expect.
					this.mdtInputDateEx1.Text = date.AddDays(-4).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
				} 
				else 
				{ 
					this.mdtInputDateEx1.Text = date.AddDays(-3).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
				}
			}
			else 
			{
				this.mdtInputDateEx1.Text = date.AddDays(-2).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
			}

			string TradeDate = CommonServer.GetTradeDate().Replace("-", "");
            // The premium date comes from the trade date advanced by the period through the
            // service, not from the delivery date.
            this.mdtInputDateEx3.Text = this.IOptionBLLService.AdvanceDate(pair, int.Parse(TradeDate), period).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);

			if (this.order != null)
			{
                this.order.NoSides[0].MaturityMonthYear = this.mdtInputDateEx1.Text.Replace("/", "");
                this.order.NoSides[0].DeliveryDate = this.mdtInputDateEx2.Text.Replace("/", "");
                this.order.NoSides[0].PremiumDate = this.mdtInputDateEx3.Text.Replace("/", "");
			}
		}
		#endregion


		//return：生成订单的时候是否出现错误
		private bool checkError()
		{
			// Checks every rule instead of stopping at the first failure, so all failing editors
			// get their icons at once; it returns true if any rule fails.
			bool flag = false;
            this.dxErrorProvider1.ClearErrors();
            this.dxErrorProvider2.ClearErrors();
            this.dxErrorProvider3.ClearErrors();
            this.dxErrorProvider4.ClearErrors();
            this.dxErrorProvider5.ClearErrors();
   
			// 行权日期是否为空。
			DateTime d1 = System.DateTime.Now;
			if (!System.DateTime.TryParse(this.mdtInputDateEx1.EditValue.ToString(), out d1))
			{
                this.dxErrorProvider5.SetError(this.mdtInputDateEx1, this.clientError4.DisplayCaption);
				flag = true;
			}

			decimal strikePrice;
			// An unparseable strike is not flagged here, but decimal.Parse on it a few lines below
			// throws.
			if (decimal.TryParse(this.spinStrike.EditValue.ToString(), out strikePrice))
			{
				if (strikePrice <= 0)
				{
                    this.dxErrorProvider1.SetError(this.spinStrike, this.clientError1.DisplayCaption);
					flag = true;
				}
			}

			decimal notionalAmount;
			if (decimal.TryParse(this.ibNotional.EditValue.ToString(), out notionalAmount))
			{
				if (notionalAmount <= 0)
				{
                    this.dxErrorProvider2.SetError(this.ibNotional, this.clientError1.DisplayCaption);
					flag = true;
				}
			}
			else 
			{
                this.dxErrorProvider2.SetError(this.ibNotional, this.clientError4.DisplayCaption);
				flag = true;
			}

			decimal down = decimal.Parse(this.spinDownBarrier.EditValue.ToString());
			decimal high = decimal.Parse(this.spinUpBarrier.EditValue.ToString());
			decimal strikePrice1 = decimal.Parse(this.spinStrike.EditValue.ToString());

			// Same barrier rules as the two barrier handlers, checked against the strike and the
			// order's LastSpotRate.
			if (down.CompareTo(strikePrice1) < 0 && down.CompareTo(this.order.NoSides[0].LastSpotRate) < 0)
			{
			}
			else
			{
                // 下跌界限小于即期价格和行权价格
                this.dxErrorProvider3.SetError(this.spinDownBarrier, this.clientError2.DisplayCaption);
				flag = true;
			}
			
			if (high.CompareTo(strikePrice1) > 0 && high.CompareTo(this.order.NoSides[0].LastSpotRate) > 0)
			{
			}
			else
			{
                // 上涨界限大于即期价格和行权价格
                this.dxErrorProvider4.SetError(this.spinUpBarrier, this.clientError3.DisplayCaption);
				flag = true;
			}

			return flag;
		}

		/// <summary>
		/// The expiry date must parse. When the delivery date also parses, expiry plus two days
		/// must not be later than the delivery date (expiry on day 10 with delivery on day 11
		/// fails, because day 12 is later than day 11), and the expiry must not be before today.
		/// </summary>
		private bool checkDate1()
		{
			bool flag = false;
            this.dxErrorProvider5.ClearErrors();
			DateTime temp1 = System.DateTime.Now;
			DateTime temp2 = System.DateTime.Now;

			if (!System.DateTime.TryParse(this.mdtInputDateEx1.EditValue.ToString(), out temp1))
			{
                this.dxErrorProvider5.SetError(this.mdtInputDateEx1, this.clientError4.DisplayCaption);
				flag = true;
			}

			if (System.DateTime.TryParse(this.mdtInputDateEx1.EditValue.ToString(), out temp1))
			{
				if (System.DateTime.TryParse(this.mdtInputDateEx2.EditValue.ToString(), out temp2))
				{
					if (temp1.AddDays(2) <= temp2)
					{
					}
					else
					{
                        // 行权日期至少比交割日期小2天
                        this.dxErrorProvider5.SetError(this.mdtInputDateEx1, this.clientError9.DisplayCaption);
						flag = true;
					}

					if (temp1 < System.DateTime.Now.Date)
					{
                        // 行权日期大于等于今天
                        this.dxErrorProvider5.SetError(this.mdtInputDateEx1, this.clientError7.DisplayCaption);
						flag = true;
					}
				}
			}

			return flag;
		}

		/// <summary>
		/// The delivery date must parse; when all three dates parse, it must also be at least two
		/// days after the expiry date and strictly later than the premium date.
		/// </summary>
		private bool checkDate2()
		{
			bool flag = false;
            this.dxErrorProvider6.ClearErrors();
			DateTime temp1 = System.DateTime.Now;
			DateTime temp2 = System.DateTime.Now;
			DateTime temp3 = System.DateTime.Now;

			if (!System.DateTime.TryParse(this.mdtInputDateEx2.EditValue.ToString(), out temp2))
			{
                this.dxErrorProvider6.SetError(this.mdtInputDateEx2, this.clientError4.DisplayCaption);
				flag = true;
			}

			if (System.DateTime.TryParse(this.mdtInputDateEx1.EditValue.ToString(), out temp1))
			{
				if (System.DateTime.TryParse(this.mdtInputDateEx2.EditValue.ToString(), out temp2))
				{
					if (System.DateTime.TryParse(this.mdtInputDateEx3.EditValue.ToString(), out temp3))
					{
						if (temp1.AddDays(2) <= temp2)
						{
						}
						else
						{
                            // 交割日期至少比行权日期大2天
                            this.dxErrorProvider6.SetError(this.mdtInputDateEx2, this.clientError5.DisplayCaption);

							flag = true;
						}

						if (temp2 <= temp3)
						{
                            // 交割日期大于期权费结算日
                            this.dxErrorProvider6.SetError(this.mdtInputDateEx2, this.clientError8.DisplayCaption);
							flag = true;
						}
					}
				}
			}

			return flag;
		}

		/// <summary>
		/// The premium date must parse and not be before today. When it also falls before the
		/// delivery date, a delivery-date error that still says "delivery after premium" is
		/// removed, since this premium date now meets that rule.
		/// </summary>
		private bool checkDate3()
		{
			bool flag = false;
            this.dxErrorProvider7.ClearErrors();
			DateTime temp = System.DateTime.Now;

			DateTime temp2 = System.DateTime.Now;

			if (System.DateTime.TryParse(this.mdtInputDateEx3.EditValue.ToString(), out temp))
			{
				if (temp < System.DateTime.Now.Date)
				{
                    // 期权费结算日大于等于今天
                    this.dxErrorProvider7.SetError(this.mdtInputDateEx3, this.clientError6.DisplayCaption);

					flag = true;
				}

				if (System.DateTime.TryParse(this.mdtInputDateEx2.EditValue.ToString(), out temp2))
				{
					if (temp < temp2)
					{
						if (this.dxErrorProvider6.GetError(this.mdtInputDateEx2) == this.clientError8.DisplayCaption)
						{
                            this.dxErrorProvider6.ClearErrors();
						}
					}
				}
			}
			else
			{
                // 期权费结算日不能为空
                this.dxErrorProvider7.SetError(this.mdtInputDateEx3, this.clientError4.DisplayCaption);
				flag = true;
			}
			
			return flag;
		}

		/// <summary>
		/// Each message holds an English and a Chinese text; DisplayCaption supplies the one shown
		/// beside the editor.
		/// </summary>
		private LanguageObject clientError1 = new LanguageObject("Value must be greater than zero", "值必须大于零");
		private LanguageObject clientError2 = new LanguageObject("Value must be less than the spot and the strike", "下跌界限小于即期价格和行权价格");
		private LanguageObject clientError3 = new LanguageObject("Value must be greater than the spot and the strike", "上涨界限大于即期价格和行权价格");
		private LanguageObject clientError4 = new LanguageObject("Value cannot be empty or error", "值不能为空或者错误！");
		private LanguageObject clientError5 = new LanguageObject("Delivery Date is two days bigger than Expire Date", "交割日期至少比行权日期大2天！");
		private LanguageObject clientError6 = new LanguageObject("Premium Date is greater than or equal to today", "期权费结算日大于等于今天！");
		private LanguageObject clientError7 = new LanguageObject("Expire Date is greater than or equal to today", "行权日期大于等于今天！");
		private LanguageObject clientError8 = new LanguageObject("Delivery Date is greater than Premium Date", "交割日期大于期权费结算日！");
		private LanguageObject clientError9 = new LanguageObject("Expire Date is two days less than Delivery Date", "行权日期至少比交割日期小2天！");
        
		/// <summary>
		/// With currency "USD", English gives "Up Rebate(USD):" and "Down Rebate(USD):"; languages
		/// other than Chinese and English leave the labels as they are.
		/// </summary>
		private void setLcRebateCurByLanguage(string ccy)
		{
			switch (EnvDef.CurrentLanguageType)
			{
				case LanguageType.Chinese:
                    this.lcDownRebateCur.Text = "下跌折扣" + "(" + ccy + ")" + ":";
                    this.lcUpRebateCur.Text = "上涨折扣" + "(" + ccy + ")" + ":";
					break;
				case LanguageType.English:
                    this.lcDownRebateCur.Text = "Down Rebate" + "(" + ccy + ")" + ":";
                    this.lcUpRebateCur.Text = "Up Rebate" + "(" + ccy + ")" + ":";
					break;
				default:
					break;
			}
		}
        
		/// <summary>
		/// Takes the decimal count from the edit mask by replacing 'n' with a space, so a mask "n4"
		/// gives 4 and a value 1234.5 shows as "1 234.5000", with spaces in place of thousands
		/// commas. A mask that does not parse is logged and the default text stays.
		/// </summary>
		private void spinStrike_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
		{
			if (String.IsNullOrEmpty(e.Value.ToString()))
			{
				return;
			}

			try
			{
				decimal temp = decimal.Parse(this.spinStrike.Properties.EditMask.Replace('n', ' '));
				e.DisplayText = string.Format("{0:N" + temp.ToString() + "}", decimal.Parse(e.Value.ToString())).Replace(',', ' ');
			}
			catch (Exception ex)
			{
				LoggerManager.Instance().GetRootLogger().Error(ex.Message, ex);
			}
		}

		/// <summary>
		/// Same display rule as the strike, using the down barrier's own mask.
		/// </summary>
		private void spinDownBarrier_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
		{
			if (String.IsNullOrEmpty(e.Value.ToString()))
			{
				return;
			}

			try
			{
				decimal temp = decimal.Parse(this.spinDownBarrier.Properties.EditMask.Replace('n', ' '));
				e.DisplayText = string.Format("{0:N" + temp.ToString() + "}", decimal.Parse(e.Value.ToString())).Replace(',', ' ');
			}
			catch (Exception ex)
			{
				LoggerManager.Instance().GetRootLogger().Error(ex.Message, ex);
			}
		}

		/// <summary>
		/// Same display rule as the strike, using the up barrier's own mask.
		/// </summary>
		private void spinUpBarrier_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
		{
			if (String.IsNullOrEmpty(e.Value.ToString()))
			{
				return;
			}

			try
			{
				decimal temp = decimal.Parse(this.spinUpBarrier.Properties.EditMask.Replace('n', ' '));
				e.DisplayText = string.Format("{0:N" + temp.ToString() + "}", decimal.Parse(e.Value.ToString())).Replace(',', ' ');
			}
			catch (Exception ex)
			{
				LoggerManager.Instance().GetRootLogger().Error(ex.Message, ex);
			}
		}
    }
}
