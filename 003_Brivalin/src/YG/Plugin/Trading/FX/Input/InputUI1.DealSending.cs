/*
 * Part of an FX deal-entry form. It submits an order through a bilateral message handler taken
 * from the Spring container. On a "0000" result it turns the two buttons into close and print and
 * keeps the returned deal id. It also marshals status text onto the UI thread and refreshes spot
 * and tenor points for a chosen account. It fills the pair combo from a symbol group, split by
 * whether a symbol name contains an entry of list, and clips toolstrip painting.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.Model.YG;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.MsgHandler;
using Ats.Foundation.Utils;
using DevExpress.XtraEditors;
// Ignore Spelling: Fx

namespace Brivalin.YG.Plugin.Trading.FX.Input
{
    public partial class InputUI1 : XtraForm
    {
        #region DEAL交易
        /// <summary>
        /// Code "0000" counts as success, and Comment then carries the deal id. Any other code is
        /// shown as "code:comment". Exceptions are only logged, so the form shows nothing when
        /// sending throws.
        /// </summary>
        private void sendDeal(IOrder order)
        {
            var bmsg = SpringHelper.GetObject<BilateralMsgHandler>("BilateralMsgHandler");
            try
            {
                CheckResult result = bmsg.SendOrder(order);

                if (result.Code == "0000")
                {
                    btn1.Text = getCN_Description("Close");
                    btn2.Text = getCN_Description("Print");
                    lcMsg.Text = string.Format("Deal logged(ID:{0})", result.Comment);
                    dealId = result.Comment; //deal id 保存起来
                    setStatus(false);
                }
                else
                {
                    setStatus(result.Code + ":" + result.Comment);
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
        }
        #endregion

        /// <summary>
        /// A call from a non-UI thread re-enters itself through Invoke, so lcMsg is only written on
        /// the UI thread.
        /// </summary>
        private void setStatus(string str)
        {
            if (InvokeRequired)
            {
                SimpleStr method = new SimpleStr(setStatus);
                Invoke(method, new object[] { str });
            }
            else
            {
                lcMsg.Text = str;
            }
        }
        /// <summary>
        /// 请求最新的点位
        /// </summary>
        private void tsbLastest_Click(object sender, EventArgs e)
        {
            // Nothing is requested without an account number. Near and far points are fetched only
            // for tenors that are set, and InitPrice runs after all of these requests.
            if (!string.IsNullOrEmpty(accountUI.AccountNo))
            {
                getNewSpot();
                if (!string.IsNullOrEmpty(tenor)) getNearNewPoint();
                if (!string.IsNullOrEmpty(tenor1)) getFarNewPoint();
                InitPrice();
            }
        }

        private void comboBoxGroup_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        private void setComboBoxPair(string symbolGroupId)//产品组名对应交易品种
        {
            symbolList.Clear();
            // Symbols are matched to the group by exact id.
            symbolList.AddRange(symbolListAll.Where(obj => obj.SymbolGroupId.Equals(symbolGroupId)));
            noly.Clear();
            ly.Clear();
            // A symbol goes to ly if its name contains any entry of list; for example, if list
            // held "KRW", then "USDKRW" lands in ly. Any other symbol stays in noly.
            foreach (YgSymbolRt o in symbolList)
            {
                noly.Add(o);//增加不包括符合条件的对
                foreach (var item in list)
                {
                    if (o.Symbol.Contains(item))
                    {
                        noly.Remove(o);
                        ly.Add(o);
                        break;
                    }
                }
            }
            comboBoxPair.Properties.Items.Clear();
            // NDF shows the ly symbols and every other type shows noly. The current text is kept
            // only if it is in the shown list; otherwise the first item is selected. An empty list
            // leaves the combo empty.
            if (comboBoxType.Text == "NDF")
            {
                if (ly.Count > 0)
                {
                    comboBoxPair.Properties.Items.AddRange(ly.Select(po => po.Symbol).ToArray());
                    if (ly.Where(obj => obj.Symbol.Equals(comboBoxPair.Text)).ToList().Count < 1)
                        comboBoxPair.SelectedIndex = 0;
                }
            }
            else
            {
                if (noly.Count > 0)
                {
                    comboBoxPair.Properties.Items.AddRange(noly.Select(po => po.Symbol).ToArray());
                    if (noly.Where(obj => obj.Symbol.Equals(comboBoxPair.Text)).ToList().Count < 1)
                        comboBoxPair.SelectedIndex = 0;
                }
            }
        }



        private void toolStrip3_Paint(object sender, PaintEventArgs e)
        {
            // The clip trims 2 pixels from the right and bottom edges, while toolStrip2 trims only
            // the bottom.
            Rectangle NRect = new Rectangle(0, 0, toolStrip3.Width - 2, toolStrip3.Height - 2);
            e.Graphics.SetClip(NRect);
        }

        private void toolStrip2_Paint(object sender, PaintEventArgs e)
        {
            Rectangle NRect = new Rectangle(0, 0, toolStrip2.Width, toolStrip2.Height - 2);
            e.Graphics.SetClip(NRect);
        }


        /// <summary>
        /// Dispose the object.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
