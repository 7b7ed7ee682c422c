using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ats.Model.QuotationAnalysis;
using Ats.Model.YG;
using Brivalin.Common.YG.BaseData;
using Brivalin.YG.Plugin.Trading.Crossing.EasyChart.Handler;
using Brivalin.YG.Plugin.Trading.Crossing.EasyChart.Model;
using DevExpress.XtraEditors;
using Easychart.Finance;
using Easychart.Finance.DataProvider;

namespace Brivalin.YG.Plugin.Trading.Crossing.EasyChart
{
    /// <summary>
    /// 行情分析图: 在工具栏选货币对和买卖方向, 取历史数据后画日K线
    /// </summary>
    public class EasyChartUI : Brivalin.Plugin.Imp.IPluginDevImpl
    {
        public IAnalysisHandler IAnalysisHandler { get; set; }
        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }

        private TitleUI title = new TitleUI();
        private Panel chart = new Panel();
        private IDataProvider data;

        public EasyChartUI()
        {
            title.Dock = DockStyle.Top;
            title.SetVisable(false);
            chart.Dock = DockStyle.Fill;
            chart.BackColor = Color.Black;
            chart.Paint += chart_Paint;
            chart.Resize += delegate { chart.Invalidate(); };
            Controls.Add(chart);
            Controls.Add(title);
            Load += EasyChartUI_Load;
            title.cbeSymbolEditValueChanged += delegate { show(title.getSymbol()); };
            title.cbeSideEditValueChanged += delegate { show(title.getSymbol()); };
            title.btnRefashClick += delegate { show(title.getSymbol()); };
        }

        private void EasyChartUI_Load(object sender, EventArgs e)
        {
            List<string> symbols = new List<string>();
            foreach (YgSymbolRt rt in IYGSymbolRtCache.selectAllSymbolOfPerssion())
            {
                symbols.Add(rt.Symbol);
            }
            title.setSymbol(symbols);
            show(title.getSymbol());
        }

        private void show(string symbol)
        {
            YgSymbolRt rt = IYGSymbolRtCache.selectBySymbol_C(symbol);
            if (rt == null) return;
            ConditionParam con = new ConditionParam();
            con.SymbolCode = symbol;
            con.INR_DATA_IDF = symbol;
            con.Instrument = rt.OfrGrpgId.ToString();
            con.PriceType = "01";
            con.TEXT = title.getSide();
            IAnalysisHandler.requestHistory(con);
            HistoryPriceDataManager manager = new HistoryPriceDataManager(con, IAnalysisHandler, new DataCycle());
            // the manager hands out its cached bars first and loads on the next call
            data = manager.GetData(symbol, 200) ?? manager.GetData(symbol, 200);
            chart.Invalidate();
        }

        private void chart_Paint(object sender, PaintEventArgs e)
        {
            if (data == null || data.Count == 0) return;
            double[] open = data["OPEN"], high = data["HIGH"], low = data["LOW"], close = data["CLOSE"], date = data["DATE"];
            double max = double.MinValue, min = double.MaxValue;
            for (int i = 0; i < data.Count; i++)
            {
                max = Math.Max(max, high[i]);
                min = Math.Min(min, low[i]);
            }
            if (max <= min) max = min + 1;
            Rectangle r = new Rectangle(60, 20, chart.Width - 80, chart.Height - 50);
            float step = (float)r.Width / data.Count;
            Func<double, float> y = v => (float)(r.Bottom - (v - min) / (max - min) * r.Height);
            using (Pen axis = new Pen(Color.Gray))
            using (Brush text = new SolidBrush(Color.Silver))
            {
                e.Graphics.DrawRectangle(axis, r);
                e.Graphics.DrawString(max.ToString("0.####"), Font, text, 2, r.Top - 6);
                e.Graphics.DrawString(min.ToString("0.####"), Font, text, 2, r.Bottom - 6);
                e.Graphics.DrawString(DateTime.FromOADate(date[0]).ToString("yyyy/MM/dd"), Font, text, r.Left, r.Bottom + 4);
                e.Graphics.DrawString(DateTime.FromOADate(date[data.Count - 1]).ToString("yyyy/MM/dd"), Font, text, r.Right - 70, r.Bottom + 4);
            }
            for (int i = 0; i < data.Count; i++)
            {
                float x = r.Left + step * i + step / 2;
                Color c = close[i] >= open[i] ? Color.Red : Color.LimeGreen;
                using (Pen pen = new Pen(c))
                using (Brush brush = new SolidBrush(c))
                {
                    e.Graphics.DrawLine(pen, x, y(high[i]), x, y(low[i]));
                    float top = y(Math.Max(open[i], close[i])), bottom = y(Math.Min(open[i], close[i]));
                    e.Graphics.FillRectangle(brush, x - step * 0.35f, top, step * 0.7f, Math.Max(1, bottom - top));
                }
            }
        }
    }
}
