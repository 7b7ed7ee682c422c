/*
 * Draws a price chart for one currency pair. The toolbar picks the pair, side, bar period, drawing
 * style and indicators, and the panel paints everything itself with GDI+. Choosing a pair requests
 * history, loads up to 200 cached bars through a history manager and creates a real-time manager
 * on the same channel. setBars rebuilds the open/high/low/close/date lists from that history and
 * folds every later tick into bars of the chosen period. New prices arrive on another thread and
 * are marshalled to the UI thread, and each rebuild ends with Invalidate so chart_Paint redraws
 * from the lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ats.Model.Pricing;
using Ats.Model.QuotationAnalysis;
using Ats.Model.YG;
using Brivalin.Common.Price;
using Brivalin.Common.YG.BaseData;
using Brivalin.Common.YG.RateInternal.DataConvert;
using Brivalin.YG.Plugin.Trading.Crossing.EasyChart.Handler;
using Brivalin.YG.Plugin.Trading.Crossing.EasyChart.Model;
using DevExpress.XtraEditors;
using Easychart.Finance;
using Easychart.Finance.DataProvider;

namespace Brivalin.YG.Plugin.Trading.Crossing.EasyChart
{
    /// <summary>
    /// 行情分析图: 在工具栏选货币对和买卖方向, 取历史数据后画日K线; 实时价格按所选周期并入最后一根K线或新开一根;
    /// 线型和指标(均线/布林线/MACD/KDJ)随工具栏变化
    /// </summary>
    public class EasyChartUI : Brivalin.Plugin.Imp.IPluginDevImpl
    {
        /// <summary>
        /// Serves history requests and raises sendNewPrice; the load event subscribes to it and
        /// disposal unsubscribes.
        /// </summary>
        public IAnalysisHandler IAnalysisHandler { get; set; }
        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }
        public IRic IRic { get; set; }

        private TitleUI title = new TitleUI();
        private Panel chart = new Panel();
        /// <summary>
        /// Null when no pair is shown or the history read returned nothing; setBars then draws an
        /// empty chart.
        /// </summary>
        private IDataProvider data;
        /// <summary>历史K线数</summary>
        private int historyCount;
        /// <summary>实时价格(行情缓存里历史之后的行)</summary>
        private RealTimePriceDataManager realTime;
        /// <summary>
        /// Set only after the pair is found in the symbol cache, and used to filter incoming
        /// prices.
        /// </summary>
        private string symbol;
        /// <summary>画出的K线: 历史K线加并入的实时价格</summary>
        private List<double> open = new List<double>(), high = new List<double>(), low = new List<double>(), close = new List<double>(), date = new List<double>();

        public EasyChartUI()
        {
            title.Dock = DockStyle.Top;
            title.SetVisable(false);
            chart.Dock = DockStyle.Fill;
            chart.BackColor = Color.Black;
            chart.Paint += chart_Paint;
            // Repaints on resize because every coordinate is derived from the panel size.
            chart.Resize += delegate { chart.Invalidate(); };
            Controls.Add(chart);
            Controls.Add(title);
            Load += EasyChartUI_Load;
            title.cbeSymbolEditValueChanged += delegate { show(title.getSymbol()); };
            title.cbeSideEditValueChanged += delegate { show(title.getSymbol()); };
            title.btnRefashClick += delegate { show(title.getSymbol()); };
            // A period change only regroups the same ticks; no new data is requested.
            title.cbeTimeEditValueChanged += delegate { setBars(); };
            title.cbeLineTypeEditValueChanged += delegate { chart.Invalidate(); };
            title.cbeTechEditValueChanged += delegate { chart.Invalidate(); };
            // Unsubscribing stops the handler from calling into a disposed chart.
            Disposed += delegate { if (IAnalysisHandler != null) IAnalysisHandler.sendNewPrice -= onNewPrice; };
        }

        private void EasyChartUI_Load(object sender, EventArgs e)
        {
            List<string> symbols = new List<string>();
            foreach (YgSymbolRt rt in IYGSymbolRtCache.selectAllSymbolOfPerssion())
            {
                symbols.Add(rt.Symbol);
            }
            // Subscribed before the first pair is chosen, so ticks for that pair already trigger
            // rebuilds.
            IAnalysisHandler.sendNewPrice += onNewPrice;
            // picking the first pair shows it (a second load would drop the prices cached since the first)
            title.setSymbol(symbols);
        }

        /// <summary>
        /// 新价格(价格服务线程): 行情缓存已记下, 本货币对的价格重排K线
        /// </summary>
        private void onNewPrice(ExtOfrPrice price)
        {
            // Ignores prices for other pairs, and prices that arrive once the control has no
            // window handle, because BeginInvoke needs one.
            if (price == null || price.Ccypair_Engshtnm != symbol || IsDisposed || !IsHandleCreated) return;
            try
            {
                // setBars touches controls and the bar lists, so it runs on the UI thread;
                // BeginInvoke returns at once without blocking the price thread.
                BeginInvoke(new Action(setBars));
            }
            catch (InvalidOperationException)
            {
                // the screen closed meanwhile
            }
        }

        private void show(string symbol)
        {
            YgSymbolRt rt = IYGSymbolRtCache.selectBySymbol_C(symbol);
            // For an unknown pair, the previous pair, data and bars stay as they were.
            if (rt == null) return;
            this.symbol = symbol;
            ConditionParam con = new ConditionParam();
            con.SymbolCode = symbol;
            con.Instrument = rt.OfrGrpgId.ToString();
            con.PriceType = "01";
            // 行情缓存的通道: 品种的 RIC 和买卖方向(B 买价 / S 卖价), 实时价格记入同一通道
            con.INR_DATA_IDF = IRic.GetRicByKey(PriceHelper.GetKey(con.PriceType, con.Instrument, symbol, ""));
            // Toolbar "ASK" maps to the sell side S; any other value maps to B.
            con.TEXT = title.getSide() == "ASK" ? "S" : "B";
            // History is requested before the manager reads the cache.
            IAnalysisHandler.requestHistory(con);
            HistoryPriceDataManager manager = new HistoryPriceDataManager(con, IAnalysisHandler, new DataCycle());
            // the manager loads the cached bars on its first call (and subscribes the pair's prices)
            data = manager.GetData(symbol, 200);
            // Taken once per pair; real-time rows below this index are history and setBars skips
            // them when merging ticks.
            historyCount = data == null ? 0 : data.Count;
            // Created after the history read, on the same condition, so its data starts with the
            // same history rows that historyCount skips.
            realTime = new RealTimePriceDataManager(con, IAnalysisHandler, new DataCycle());
            setBars();
        }

        /// <summary>
        /// 周期: 工具栏的 1分钟/5分钟/1小时/日线
        /// </summary>
        private DataCycle getCycle()
        {
            // Unrecognised text, including an empty box, falls back to daily bars.
            switch (title.getTime())
            {
                case "1分钟": return new DataCycle(DataCycleBase.MINUTE, 1);
                case "5分钟": return new DataCycle(DataCycleBase.MINUTE, 5);
                case "1小时": return new DataCycle(DataCycleBase.HOUR, 1);
                default: return new DataCycle(DataCycleBase.DAY, 1);
            }
        }

        /// <summary>
        /// 价格所在周期的起点
        /// </summary>
        private static DateTime cycleStart(DateTime t, DataCycle cycle)
        {
            // Minutes are floored to a multiple of the repeat: with a 5-minute cycle, 10:37:42
            // starts at 10:35:00.
            if (cycle.CycleBase == DataCycleBase.MINUTE) return new DateTime(t.Year, t.Month, t.Day, t.Hour, t.Minute / cycle.Repeat * cycle.Repeat, 0);
            // The repeat is ignored for hours, so 10:37 falls in the 10:00 bar.
            if (cycle.CycleBase == DataCycleBase.HOUR) return new DateTime(t.Year, t.Month, t.Day, t.Hour, 0, 0);
            // Daily bars start at midnight of the tick's own date.
            return t.Date;
        }

        /// <summary>
        /// 历史K线之后, 每个实时价格落在最后一根K线的周期内就改它的收盘价和高低, 否则新开一根
        /// </summary>
        private void setBars()
        {
            // The lists are cleared and refilled together, so they stay equal in length, index i
            // across them is one bar, and repeated calls never count a tick twice.
            foreach (List<double> l in new[] { open, high, low, close, date }) l.Clear();
            if (data == null) { chart.Invalidate(); return; }
            for (int i = 0; i < data.Count; i++)
            {
                open.Add(data["OPEN"][i]); high.Add(data["HIGH"][i]); low.Add(data["LOW"][i]); close.Add(data["CLOSE"][i]); date.Add(data["DATE"][i]);
            }
            // the manager hands out its cached data first and reads the cache on the next call
            IDataProvider ticks = realTime.GetData(symbol, 0) ?? realTime.GetData(symbol, 0);
            DataCycle cycle = getCycle();
            // With a 5-minute cycle and a last bar at 10:35, a tick at 10:38 updates that bar's
            // high, low and close; a tick at 10:41 opens a new bar dated 10:40 with all four
            // prices equal.
            for (int i = historyCount; ticks != null && i < ticks.Count; i++)
            {
                double price = ticks["CLOSE"][i];
                // Rows with no date or a non-positive price are skipped.
                if (ticks["DATE"][i] <= 0 || price <= 0) continue;
                DateTime start = cycleStart(DateTime.FromOADate(ticks["DATE"][i]), cycle);
                int last = date.Count - 1;
                // Compared by period start, so a tick joins the last bar, history or not, whenever
                // both fall in the same period.
                if (last >= 0 && cycleStart(DateTime.FromOADate(date[last]), cycle) == start)
                {
                    high[last] = Math.Max(high[last], price);
                    low[last] = Math.Min(low[last], price);
                    close[last] = price;
                }
                else
                {
                    open.Add(price); high.Add(price); low.Add(price); close.Add(price); date.Add(start.ToOADate());
                }
            }
            chart.Invalidate();
        }

        /// <summary>
        /// 所选指标(值或名称, 逗号分隔)
        /// </summary>
        private bool hasTech(string value, string name)
        {
            // Either form matches: "MA, 布林线" selects moving averages and Bollinger bands, and a
            // null selection matches none of the indicators.
            return (title.getTech() ?? "").Split(',').Select(t => t.Trim()).Any(t => t == value || t == name);
        }

        /// <summary>
        /// n 日均值(不足 n 日为 NaN)
        /// </summary>
        private static double[] ma(List<double> v, int n)
        {
            double[] r = new double[v.Count];
            // With n = 5, indexes 0–3 are NaN and index 4 averages closes 0–4; each point re-sums
            // its own window.
            for (int i = 0; i < v.Count; i++) r[i] = i + 1 < n ? double.NaN : v.Skip(i + 1 - n).Take(n).Average();
            return r;
        }

        private static double[] ema(IList<double> v, int n)
        {
            double[] r = new double[v.Count];
            // Smoothing factor 2/(n+1), seeded with the first value: for n = 12, r[i] = (2·v[i] +
            // 11·r[i−1]) / 13. Unlike ma, there is no NaN warm-up.
            for (int i = 0; i < v.Count; i++) r[i] = i == 0 ? v[0] : (2 * v[i] + (n - 1) * r[i - 1]) / (n + 1);
            return r;
        }

        private void chart_Paint(object sender, PaintEventArgs e)
        {
            int count = date.Count;
            // With no bars, only the black background shows.
            if (count == 0) return;
            Graphics g = e.Graphics;
            // MACD 和 KDJ 各占下方一格
            List<string> subs = new List<string>();
            if (hasTech("MACD", "MACD")) subs.Add("MACD");
            if (hasTech("KDJ", "KDJ")) subs.Add("KDJ");
            // Each indicator pane takes a quarter of the usable height: at a height of 450 with
            // MACD and KDJ, the panes are 100 px each and the main area is 200 px.
            int subHeight = subs.Count == 0 ? 0 : (chart.Height - 50) / 4;
            Rectangle r = new Rectangle(60, 20, chart.Width - 80, chart.Height - 50 - subHeight * subs.Count);
            List<double[]> lines = new List<double[]>();
            List<Color> colors = new List<Color>();
            if (hasTech("MA", "均线"))
            {
                lines.Add(ma(close, 5)); colors.Add(Color.Yellow);
                lines.Add(ma(close, 10)); colors.Add(Color.Magenta);
            }
            if (hasTech("BOLL", "布林线"))
            {
                double[] mid = ma(close, 20), up = new double[count], down = new double[count];
                for (int i = 0; i < count; i++)
                {
                    // Population standard deviation of the last 20 closes around the 20-bar mean;
                    // the first 19 bars stay NaN for the mean and both bands.
                    double sd = i < 19 ? double.NaN : Math.Sqrt(close.Skip(i - 19).Take(20).Select(c => (c - mid[i]) * (c - mid[i])).Average());
                    up[i] = mid[i] + 2 * sd;
                    down[i] = mid[i] - 2 * sd;
                }
                lines.Add(mid); colors.Add(Color.White);
                lines.Add(up); colors.Add(Color.Orange);
                lines.Add(down); colors.Add(Color.Orange);
            }
            // The price range covers bar highs and lows plus every drawn overlay value, so the
            // overlays stay inside the frame.
            double max = high.Max(), min = low.Min();
            foreach (double[] l in lines)
            {
                foreach (double v in l.Where(v => !double.IsNaN(v)))
                {
                    max = Math.Max(max, v);
                    min = Math.Min(min, v);
                }
            }
            // A flat series would make y divide by zero; widening the range by 1 prevents that.
            if (max <= min) max = min + 1;
            float step = (float)r.Width / count;
            // Maps min to the bottom of the rectangle and max to its top: with min 1, max 2 and
            // height 200, a value of 1.5 lands 100 px above the bottom.
            Func<double, float> y = v => (float)(r.Bottom - (v - min) / (max - min) * r.Height);
            // Each bar gets an equal slot across the width and is drawn at the slot's centre.
            Func<int, float> x = i => r.Left + step * i + step / 2;
            using (Pen axis = new Pen(Color.Gray))
            using (Brush text = new SolidBrush(Color.Silver))
            {
                g.DrawRectangle(axis, r);
                g.DrawString(max.ToString("0.####"), Font, text, 2, r.Top - 6);
                g.DrawString(min.ToString("0.####"), Font, text, 2, r.Bottom - 6);
                g.DrawString(DateTime.FromOADate(date[0]).ToString("yyyy/MM/dd"), Font, text, r.Left, chart.Height - 26);
                g.DrawString(DateTime.FromOADate(date[count - 1]).ToString("yyyy/MM/dd HH:mm"), Font, text, r.Right - 110, chart.Height - 26);
            }
            string type = title.getType();
            if (type == "收盘线" || type == "面积图")
            {
                PointF[] points = Enumerable.Range(0, count).Select(i => new PointF(x(i), y(close[i]))).ToArray();
                // The polygon runs along the closes, then down to the bottom right and back to the
                // bottom left, closing the shaded area.
                if (type == "面积图" && count > 1)
                {
                    using (Brush fill = new SolidBrush(Color.FromArgb(90, Color.DeepSkyBlue)))
                        g.FillPolygon(fill, points.Concat(new[] { new PointF(x(count - 1), r.Bottom), new PointF(x(0), r.Bottom) }).ToArray());
                }
                using (Pen pen = new Pen(Color.DeepSkyBlue))
                {
                    // DrawLines needs at least two points, so a single bar is drawn as a small
                    // circle.
                    if (count > 1) g.DrawLines(pen, points);
                    else g.DrawEllipse(pen, points[0].X - 2, points[0].Y - 2, 4, 4);
                }
            }
            else
            {
                for (int i = 0; i < count; i++)
                {
                    // Rising or unchanged bars are red; falling bars are green.
                    Color c = close[i] >= open[i] ? Color.Red : Color.LimeGreen;
                    using (Pen pen = new Pen(c))
                    using (Brush brush = new SolidBrush(c))
                    {
                        g.DrawLine(pen, x(i), y(high[i]), x(i), y(low[i]));
                        if (type == "美国线" || type == "股市图")
                        {
                            // 美国线: 左开右收; 股市图: 只标收盘
                            if (type == "美国线") g.DrawLine(pen, x(i) - step * 0.35f, y(open[i]), x(i), y(open[i]));
                            g.DrawLine(pen, x(i), y(close[i]), x(i) + step * 0.35f, y(close[i]));
                        }
                        else
                        {
                            float top = y(Math.Max(open[i], close[i])), bottom = y(Math.Min(open[i], close[i]));
                            // The body is at least 1 px tall, so a bar whose open equals its close
                            // still shows.
                            g.FillRectangle(brush, x(i) - step * 0.35f, top, step * 0.7f, Math.Max(1, bottom - top));
                        }
                    }
                }
            }
            for (int k = 0; k < lines.Count; k++)
                drawLine(g, lines[k], colors[k], x, y);
            for (int k = 0; k < subs.Count; k++)
            {
                // Panes are stacked under the main area in the order MACD, then KDJ, and share its
                // x positions.
                Rectangle sr = new Rectangle(r.Left, r.Bottom + 4 + subHeight * k, r.Width, subHeight - 4);
                List<double[]> sub = new List<double[]>();
                if (subs[k] == "MACD")
                {
                    double[] e12 = ema(close, 12), e26 = ema(close, 26);
                    // DIF = EMA12 − EMA26, DEA = EMA9 of DIF, histogram = 2 × (DIF − DEA).
                    double[] dif = e12.Select((v, i) => v - e26[i]).ToArray(), dea = ema(dif, 9);
                    sub.Add(dif); sub.Add(dea); sub.Add(dif.Select((v, i) => 2 * (v - dea[i])).ToArray());
                }
                else
                {
                    // KDJ(9,3,3)
                    double[] kv = new double[count], dv = new double[count], jv = new double[count];
                    for (int i = 0; i < count; i++)
                    {
                        // The window is the last nine bars, or fewer at the start.
                        int from = Math.Max(0, i - 8);
                        double hh = high.Skip(from).Take(i - from + 1).Max(), ll = low.Skip(from).Take(i - from + 1).Min();
                        // A flat window gives an RSV of 50, which avoids division by zero.
                        double rsv = hh == ll ? 50 : (close[i] - ll) / (hh - ll) * 100;
                        // Starting from the seeds of 50, an RSV of 80 on the first bar gives K =
                        // 60, D = 53.33 and J = 73.33.
                        kv[i] = (i == 0 ? 50 : kv[i - 1]) * 2 / 3 + rsv / 3;
                        dv[i] = (i == 0 ? 50 : dv[i - 1]) * 2 / 3 + kv[i] / 3;
                        jv[i] = 3 * kv[i] - 2 * dv[i];
                    }
                    sub.Add(kv); sub.Add(dv); sub.Add(jv);
                }
                // Each pane scales to its own range across all three of its series.
                double smax = sub.SelectMany(v => v).Max(), smin = sub.SelectMany(v => v).Min();
                if (smax <= smin) smax = smin + 1;
                Func<double, float> sy = v => (float)(sr.Bottom - (v - smin) / (smax - smin) * sr.Height);
                using (Pen axis = new Pen(Color.Gray))
                using (Brush text = new SolidBrush(Color.Silver))
                {
                    g.DrawRectangle(axis, sr);
                    g.DrawString(subs[k], Font, text, 2, sr.Top);
                }
                drawLine(g, sub[0], Color.White, x, sy);
                drawLine(g, sub[1], Color.Yellow, x, sy);
                if (subs[k] == "MACD")
                {
                    // Histogram bars grow up or down from the zero line and are coloured by sign.
                    for (int i = 0; i < count; i++)
                        using (Pen pen = new Pen(sub[2][i] >= 0 ? Color.Red : Color.LimeGreen))
                            g.DrawLine(pen, x(i), sy(0), x(i), sy(sub[2][i]));
                }
                else
                    drawLine(g, sub[2], Color.Magenta, x, sy);
            }
        }

        private static void drawLine(Graphics g, double[] values, Color color, Func<int, float> x, Func<double, float> y)
        {
            List<PointF> points = new List<PointF>();
            for (int i = 0; i < values.Length; i++)
                if (!double.IsNaN(values[i])) points.Add(new PointF(x(i), y(values[i])));
            // Fewer than two defined points draw nothing; NaN warm-up values are left out, so each
            // line starts at its first defined value.
            if (points.Count > 1)
                using (Pen pen = new Pen(color))
                    g.DrawLines(pen, points.ToArray());
        }
    }
}
