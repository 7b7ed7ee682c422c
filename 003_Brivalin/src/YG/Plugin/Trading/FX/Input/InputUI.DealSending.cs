/*
 * Sends a deal order through a handler looked up by name from the Spring container and reports the
 * outcome on the form, marshalling status text to the UI thread when needed. It also refreshes
 * spot and forward prices for the selected account, rebuilds the currency pair list for a symbol
 * group, and releases the form's components.
 */
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.YG.Common.ComControl.AccountSelect;
using Brivalin.YG.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.MsgHandler;
using Ats.Model.YG;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Brivalin.YG.Plugin.Trading.FX.Input
{
    public partial class InputUI : DevExpress.XtraEditors.XtraForm
    {
        #region
        private void sendDeal(IOrder order)
        {
            BilateralMsgHandler orderHandle = SpringHelper.GetObject<BilateralMsgHandler>("BilateralMsgHandler");
            try
            {
                CheckResult result = orderHandle.SendOrder(order);
                // Only code "0000" counts as success: the buttons become Close and Print, and the
                // returned comment is shown as the deal ID.
                if (result.Code == "0000")
                {
                    this.btn1.Text = "Close";
                    this.btn2.Text = "Print";
                    this.lcMsg.Text = string.Format("Deal logged(ID:{0})", result.Comment);
                    setStatus(false);
                }
                else
                {
                    setStatus(result.Code + ":" + result.Comment);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }
        private void setStatus(string str)
        {
            // Controls may only be touched on their creating thread, so calls from other threads
            // re-enter through Invoke.
            if (this.InvokeRequired)
            {
                SimpleStr d = new SimpleStr(setStatus);
                this.Invoke(d, new object[] { str });
            }
            else
            {
                this.lcMsg.Text = str;
            }
        }
        #endregion
        private void tsbLastest_Click(object sender, EventArgs e)
        {
            // Nothing is fetched until an account is chosen; each forward leg is refreshed only
            // when its tenor is set, and InitPrice then applies the fetched values.
            if (!string.IsNullOrEmpty(accountUI.AccountNo))
            {
                getNewSpot();
                if (!string.IsNullOrEmpty(tenor))
                    getNearNewPoint();
                if (!string.IsNullOrEmpty(tenor1))
                    getFarNewPoint();
                InitPrice();
            }
        }
        private void comboBoxGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void setComboBoxPair(string symbolGroupId)
        {
            symbolList.Clear();
            symbolList.AddRange(symbolListAll.Where(obj => obj.SymbolGroupId.Equals(symbolGroupId)));
            this.comboBoxPair.Properties.Items.Clear();
            if (symbolList.Count > 0)
            {
                this.comboBoxPair.Properties.Items.AddRange(symbolList.Select(po => po.Symbol).ToArray());
                // If the current text is not in the new group, for example "C" against pairs A and
                // B, the first pair is selected; an empty group leaves no items and no selection
                // change.
                if (symbolList.Where(obj => obj.Symbol.Equals(comboBoxPair.Text)).ToList().Count < 1)
                    comboBoxPair.SelectedIndex = 0;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
