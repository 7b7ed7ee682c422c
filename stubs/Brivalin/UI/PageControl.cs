// Stand-in for the platform's pager: first/previous/next/last buttons and the page position; a click raises button_Click with the 1-based page wanted
using System;
using System.Drawing;
using System.Windows.Forms;
using Brivalin.Plugin.Imp;

namespace Brivalin.UI.PageControl
{
    public partial class PageControl : IPluginDevImpl
    {
        public delegate void ClickDel(int pageIndex);
        public event ClickDel button_Click;

        readonly Button btnFirst = new Button { Text = "|<", Width = 40 }, btnPrev = new Button { Text = "<", Width = 40 },
            btnNext = new Button { Text = ">", Width = 40 }, btnLast = new Button { Text = ">|", Width = 40 };
        readonly Label lblInfo = new Label { AutoSize = true, Padding = new Padding(0, 6, 0, 0) };
        int pageIndex = 1, pageCount, count;

        public PageControl()
        {
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, WrapContents = false };
            flow.Controls.AddRange(new Control[] { lblInfo, btnLast, btnNext, btnPrev, btnFirst });
            Controls.Add(flow);
            Size = new Size(400, 30);
            btnFirst.Click += (s, e) => Go(1);
            btnPrev.Click += (s, e) => Go(pageIndex - 1);
            btnNext.Click += (s, e) => Go(pageIndex + 1);
            btnLast.Click += (s, e) => Go(pageCount);
            ShowPosition();
        }

        public int PageIndex { get { return pageIndex; } }
        public int PageCount { get { return pageCount; } }

        /// <summary>Sets the total row count and the page size after a new query; the pager goes back to page 1.</summary>
        public void PagingUtil(int count, int pageSize)
        {
            this.count = count;
            pageCount = pageSize > 0 ? (count + pageSize - 1) / pageSize : (count > 0 ? 1 : 0);
            pageIndex = 1;
            ShowPosition();
        }

        void Go(int page)
        {
            if (page < 1 || page > pageCount || page == pageIndex) return;
            pageIndex = page;
            ShowPosition();
            button_Click?.Invoke(pageIndex);
        }

        void ShowPosition()
        {
            lblInfo.Text = string.Format("{0} / {1}  ({2})", pageCount == 0 ? 0 : pageIndex, pageCount, count);
            btnFirst.Enabled = btnPrev.Enabled = pageIndex > 1;
            btnNext.Enabled = btnLast.Enabled = pageIndex < pageCount;
        }
    }
}
