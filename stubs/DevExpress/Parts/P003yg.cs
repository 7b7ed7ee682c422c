// Stand-in for DevExpress members 003's YG screens use: a report's page exported as an image
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace DevExpress.XtraReports.UI
{
    public partial class XtraReport
    {
        /// <summary>The report's page drawn band by band (as printed) and written to the stream in the given format.</summary>
        public void ExportToImage(Stream stream, ImageFormat format)
        {
            using (Bitmap page = new Bitmap(PageWidth, PageHeight))
            {
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    float y = 0;
                    var order = Bands.OfType<TopMarginBand>().Cast<Band>().Concat(Bands.OfType<ReportHeaderBand>()).Concat(Bands.OfType<PageHeaderBand>()).Concat(Bands.OfType<DetailBand>()).Concat(Bands.OfType<ReportFooterBand>()).Concat(Bands.OfType<PageFooterBand>()).Concat(Bands.OfType<BottomMarginBand>());
                    var font = (Font)Font ?? new Font("Arial", 9.75f);
                    foreach (var b in order)
                    {
                        if (!(b is TopMarginBand || b is BottomMarginBand))
                            b.Draw(g, new RectangleF(Margins.Left, y, PageWidth - Margins.Left - Margins.Right, b.HeightF), font);
                        y += b.HeightF;
                    }
                }
                page.Save(stream, format);
            }
        }
    }
}
