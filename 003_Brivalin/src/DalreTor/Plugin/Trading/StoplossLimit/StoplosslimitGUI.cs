/*
 * Monitors stop-loss limits in two read-only grids: the limits fill the form and the details of
 * one limit are docked below. On Load it hooks the handler's sendLimit, sendDetail and
 * sendMktPrice events and subscribes the three topic lists; on dispose it unsubscribes and unhooks
 * them. Incoming limits and details are upserted by Id into binding lists on the UI thread. After
 * each change the bottom grid is rebuilt from all details of the focused limit. Market prices only
 * pass through to the price cache.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Ats.Model.DalreTor;
using Brivalin.DalreTor.Plugin.Trading.StoplossLimit.Cache;
using Brivalin.DalreTor.Plugin.Trading.StoplossLimit.Handler;
using Brivalin.DalreTor.Plugin.Trading.StoplossLimit.Utils;
using Brivalin.DalreTor.Plugin.Trading.stoplosslimit.Model;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Brivalin.DalreTor.Plugin.Trading.StoplossLimit
{
    /// <summary>
    /// 停损限额监控: the stop-loss limits (top) and the details of the focused limit (bottom), as IStoplosslimitHandler
    /// hears them on the limit, limit-detail and market-price topics; market prices go into IMktPriceCache.
    /// </summary>
    public class StoplosslimitGUI : Brivalin.Plugin.Imp.IPluginDevImpl
    {
        /// <summary>
        /// When the handler is null, Start and Stop do nothing and the grids stay empty; it has to
        /// be set before Load, which is when Start runs.
        /// </summary>
        public IStoplosslimitHandler IStoplosslimitHandler { get; set; }
        public IMktPriceCache IMktPriceCache { get; set; }
        /// <summary>
        /// The same arrays subscribe on Load and unsubscribe on dispose, so replacing them in
        /// between would unsubscribe different topics from those subscribed.
        /// </summary>
        public string[] LimitTopics { get; set; } = { "Stoplosslimit" };
        public string[] DetailTopics { get; set; } = { "Stoplosslimitdetail" };
        public string[] MktPriceTopics { get; set; } = { "MktPrice" };

        private GridControl gcLimit = new GridControl();
        private GridView gvLimit = new GridView();
        private GridControl gcDetail = new GridControl();
        private GridView gvDetail = new GridView();
        private BindingList<StoplosslimitEx> limits = new BindingList<StoplosslimitEx>();
        /// <summary>
        /// allDetails keeps every detail received; details is the bound subset for the focused
        /// limit, rebuilt by ShowDetails.
        /// </summary>
        private BindingList<StoplosslimitDetailEx> allDetails = new BindingList<StoplosslimitDetailEx>();
        private BindingList<StoplosslimitDetailEx> details = new BindingList<StoplosslimitDetailEx>();

        public StoplosslimitGUI()
        {
            // Each column spec is "FieldName:Caption", and the field name binds the column to the
            // row objects by name.
            Grid(gcLimit, gvLimit, DockStyle.Fill, "Id:编号", "CurrencyShortname:限额货币", "Limitkind:限额类型", "Allocatedamount:限额",
                "Usedamount:已用", "Previouspl:昨日损益", "Weeklypl:周损益", "Monthlypl:月损益", "Yearlypl:年损益", "Status:状态");
            Grid(gcDetail, gvDetail, DockStyle.Bottom, "Pair:货币对", "Buyamount1:买入金额", "Sellamount1:卖出金额", "Avgrate:平均汇率",
                "Breakevenrate:保本汇率", "Realizedpl:已实现损益", "Unrealizedpl:未实现损益", "Pl:损益", "Limitccypl:限额货币损益");
            gcDetail.Height = 220;
            Controls.Add(gcLimit);
            // Docked controls are laid out from the last added, so the detail grid takes the
            // bottom, the splitter sits above it and the limit grid fills the rest.
            Controls.Add(new Splitter { Dock = DockStyle.Bottom });
            Controls.Add(gcDetail);
            gcLimit.DataSource = limits;
            gcDetail.DataSource = details;
            gvLimit.FocusedRowChanged += (s, e) => ShowDetails();
            Load += (s, e) => Start();
            Disposed += (s, e) => Stop();
        }

        private static void Grid(GridControl gc, GridView gv, DockStyle dock, params string[] columns)
        {
            gc.MainView = gv;
            gc.Dock = dock;
            gv.OptionsBehavior.Editable = false;
            int i = 0;
            // Every spec must contain ':', otherwise taking the caption throws.
            foreach (string c in columns)
                gv.Columns.Add(new GridColumn { FieldName = c.Split(':')[0], Caption = c.Split(':')[1], Visible = true, VisibleIndex = i++ });
        }

        private void Start()
        {
            if (IStoplosslimitHandler == null) return;
            IStoplosslimitHandler.sendLimit += OnLimit;
            IStoplosslimitHandler.sendDetail += OnDetail;
            IStoplosslimitHandler.sendMktPrice += OnMktPrice;
            IStoplosslimitHandler.subscribeLimit(LimitTopics);
            IStoplosslimitHandler.subscribeLimitDetail(DetailTopics);
            IStoplosslimitHandler.subMktPrice(MktPriceTopics);
        }

        private void Stop()
        {
            if (IStoplosslimitHandler == null) return;
            IStoplosslimitHandler.unSubscribeLimit(LimitTopics);
            IStoplosslimitHandler.unSubscribeLimitDetail(DetailTopics);
            IStoplosslimitHandler.unSubMktPrice(MktPriceTopics);
            IStoplosslimitHandler.sendLimit -= OnLimit;
            IStoplosslimitHandler.sendDetail -= OnDetail;
            IStoplosslimitHandler.sendMktPrice -= OnMktPrice;
        }

        private void OnLimit(Stoplosslimit limit)
        {
            // Events may arrive off the UI thread, and the binding lists drive the grids, so the
            // call is re-posted with BeginInvoke.
            if (InvokeRequired) { BeginInvoke(new delSendLimit(OnLimit), limit); return; }
            StoplosslimitEx ex = ObjectConvert.stoplosslimitToEx(limit);
            StoplosslimitEx old = limits.FirstOrDefault(l => l.Id == ex.Id);
            // Replacing in place keeps a limit's row position and leaves exactly one row per Id.
            if (old != null) limits[limits.IndexOf(old)] = ex; else limits.Add(ex);
            ShowDetails();
        }

        private void OnDetail(Stoplosslimitdetail detail)
        {
            if (InvokeRequired) { BeginInvoke(new delSendDetail(OnDetail), detail); return; }
            StoplosslimitDetailEx ex = ObjectConvert.stoplosslimitDetailToEx(detail);
            StoplosslimitDetailEx old = allDetails.FirstOrDefault(d => d.Id == ex.Id);
            if (old != null) allDetails[allDetails.IndexOf(old)] = ex; else allDetails.Add(ex);
            ShowDetails();
        }

        private void OnMktPrice(MktPrice price)
        {
            // No thread switch is needed here, since nothing on the form is touched.
            if (IMktPriceCache != null) IMktPriceCache.onMktData(price);
        }

        /// <summary>The details of the focused limit.</summary>
        private void ShowDetails()
        {
            // With no focused row the first limit is used; with no limits at all the detail grid
            // is just emptied.
            StoplosslimitEx limit = gvLimit.GetFocusedRow() as StoplosslimitEx ?? limits.FirstOrDefault();
            details.Clear();
            if (limit == null) return;
            foreach (StoplosslimitDetailEx d in allDetails.Where(d => d.StoplosslimitId == limit.Id)) details.Add(d);
        }
    }
}
