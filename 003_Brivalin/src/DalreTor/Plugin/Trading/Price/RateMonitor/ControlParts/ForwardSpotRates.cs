/*
 * Subscribes to spot rates for one pair through RateManagerHelper and shows them in two
 * ForwardSpotRate rows. RegisterRateTables fills ricKey with the pair, the instrument type, and
 * the SPOT tenor and spread type, then registers this control. OnMessage and OnWebService both
 * feed UpdateMessage, and disposal unregisters through End.
 */
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Interface;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models;
using System;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts
{
	public partial class ForwardSpotRates : UserControl, IMQRateListener
	{
		private RicKey ricKey = new RicKey();

		public ForwardSpotRates()
		{
			InitializeComponent();
			this.Disposed += new System.EventHandler(ForwardSpotRates_Disposed);
		}

		private void ForwardSpotRates_Disposed(object sender, System.EventArgs e)
		{
			End();
		}

		#region Interface IMQRateListener Members
		public RicKey RicKey { get { return ricKey; } }

		public void OnMessage(MQMessageBo bo)
		{
			UpdateMessage(bo);
		}

		public void OnWebService(MQMessageBo bo)
		{
			UpdateMessage(bo);
		}
		#endregion

		#region Public method
		public void End()
		{
			RateManagerHelper.Instant.UnRegisterIMQRateListener(this);
		}

		public void UpdateMessage(MQMessageBo bo)
		{
            // Bid/Ask go to the current-spot row and Bid2/Ask2 to the reference row. A Dps_1 of
            // zero or less falls back to 4 decimals for both.
            forwardSpotRateCurrentSpot.UpdateMessage(bo.Bid.ToString(), bo.Ask.ToString(), bo.Dps_1 > 0 ? bo.Dps_1 : 4);
            forwardSpotRateReferenceSpot.UpdateMessage(bo.Bid2.ToString(), bo.Ask2.ToString(), bo.Dps_1 > 0 ? bo.Dps_1 : 4);
        }

        public void RegisterRateTables(string type, string value)
        {
            // Each call replaces the pair, instrument and tenor arrays on the same ricKey instance
            // before registering again.
            ricKey.Pairs = new string[] { value };
            ricKey.Instrument = type;
            ricKey.Tenors = new string[] { "SPOT" };
            ricKey.SpreadTypes = new string[] { SpreadType.SPOT };
            RateManagerHelper.Instant.RegisterIMQRateListener(this);
        }
		#endregion
	}
}
