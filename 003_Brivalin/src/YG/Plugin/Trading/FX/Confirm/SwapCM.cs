/*
 * Shows a swap confirmation that SwapReport renders as a page image, and prints that report on
 * request. The order comes from InquiryOrder or is loaded by ExecId through SpotFwdCM.LoadOrder.
 * The report built in Load is kept for btnPrint_Click.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.YG.Plugin.Trading.FX.Swap.Model;

namespace Brivalin.YG.Plugin.Trading.FX.Confirm
{
    /// <summary>
    /// 掉期成交确认单：用 SwapReport 生成确认单并显示其页面，可打印。
    /// </summary>
    public partial class SwapCM : XtraForm
    {
        private SwapReport report;

        public IInquiryOrder InquiryOrder { get; set; }

        /// <summary>打开时没有成交单，则按此成交编号从持仓明细读取</summary>
        public string ExecId { get; set; }

        public Ats.DAL.Interface.YG.IYgPositiondetailViewDALServer IYgPositiondetailViewDALServer { get; set; }

        public SwapCM()
        {
            InitializeComponent();
        }

        private void SwapCM_Load(object sender, EventArgs e)
        {
            if (InquiryOrder == null) InquiryOrder = SpotFwdCM.LoadOrder(IYgPositiondetailViewDALServer, ExecId);
            report = new SwapReport();
            // An order that is not an FXCSwapOrder reaches InitReport as null.
            report.InitReport(InquiryOrder as FXCSwapOrder);
            report.CreateDocument();
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                report.ExportToImage(stream, System.Drawing.Imaging.ImageFormat.Png);
                // GDI+ needs an image's source stream to stay open for the image's lifetime. The
                // bitmap is therefore read from a separate stream over copied bytes, not from the
                // stream the using block disposes.
                pictureReport.Image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(stream.ToArray()));
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            using (PrintDialog dialog = new PrintDialog { Document = report.PrintingSystem.Document })
            {
                // The report prints only when the user confirms the dialog with OK.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    report.PrintingSystem.Document.Print();
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
