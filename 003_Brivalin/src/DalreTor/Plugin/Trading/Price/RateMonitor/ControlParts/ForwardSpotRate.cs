/*
 * Shows a bid and an ask rate side by side, each split into a leading part and a final
 * two-character part placed in separate labels. Writes go through
 * CallCtrlWithThreadSafety.SetText, passing this control with each label.
 */
using Brivalin.Common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts
{
	public partial class ForwardSpotRate : UserControl
	{
		public ForwardSpotRate()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Formats rate to dsp_1 decimals with the current culture's N format, then moves the last
		/// two characters into point. For example, "1.23456" with 4 gives "1.2346", so rate becomes
		/// "1.23" and point "46". Results of three characters or fewer stay whole with point "00".
		/// Null or empty input counts as zero, and text that double.Parse rejects throws.
		/// </summary>
		private void split(ref string rate, ref string point, int dsp_1)
		{
			if(rate == null || rate.Length.Equals(0))
			{
				rate = "0";
			}
			string format = "{0:N" + dsp_1 + "}";
			rate = string.Format(format, double.Parse(rate));
			string allPrice = rate.ToString();
			string lightPrice = allPrice;
			string greayPrice = "00";

			int prLength = allPrice.Length;
			if(prLength > 3)
			{
				lightPrice = allPrice.Substring(0, prLength - 2);
				greayPrice = allPrice.Substring(prLength - 2, 2);
			}
			rate = lightPrice;
			point = greayPrice;
		}

		public void UpdateMessage(string bid, string ask, int dsp_1)
		{
            string bidRate = bid;
            string bidPoint = "00";
            split(ref bidRate, ref bidPoint, dsp_1);
            CallCtrlWithThreadSafety.SetText(this.lbcBidGen, string.Format("{0}", bidRate), this);
            CallCtrlWithThreadSafety.SetText(this.lbcBidLight, bidPoint, this);

            string askRate = ask;
            string askPoint = "00";
            split(ref askRate, ref askPoint, dsp_1);
            CallCtrlWithThreadSafety.SetText(this.lbcAskGen, string.Format("{0}", askRate), this);
            CallCtrlWithThreadSafety.SetText(this.lbcAskLight, askPoint, this);
        }

        /// <summary>
        /// Reading returns only the ask label's colour; setting it colours both two-digit labels.
        /// </summary>
        public Color ForeColor2 { get {return lbcAskLight.ForeColor;} set { lbcBidLight.ForeColor = lbcAskLight.ForeColor = value; } }
    }
}
