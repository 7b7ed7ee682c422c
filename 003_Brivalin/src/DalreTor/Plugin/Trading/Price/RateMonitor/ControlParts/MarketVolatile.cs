using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts
{
	public partial class MarketVolatile : UserControl
	{
		private MarketVolatileInfo currentMV = null;
	

		public MarketVolatile()
		{
			InitializeComponent();
			// The default is checked before initEvent, so construction raises no CheckChanged.
			ceNormal.Checked = true;
			currentMV = new MarketVolatileInfo();
			currentMV.Name = ceNormal.Tag as string;
			currentMV.Description = ceNormal.Text;
			initEvent();
		}
		public MarketVolatileInfo SelectValue
		{
			get
			{
				return currentMV;
			}
			set
			{
				// Clearing and re-checking fires the handlers, which overwrite value's
				// Name/Description and may raise CheckChanged several times. A null value throws;
				// a Name matching no Tag leaves all boxes unchecked.
				currentMV = value;
				ceNormal.Checked = false;
				ceVolatile.Checked = false;
				ceHighVolatile.Checked = false;
				if(value.Name.Equals(ceNormal.Tag))
					ceNormal.Checked = true;
				else if(value.Name.Equals(ceVolatile.Tag))
					ceVolatile.Checked = true;
				else if(value.Name.Equals(ceHighVolatile.Tag))
					ceHighVolatile.Checked = true;
			}
		}
		public delegate void CheckChangedDel(MarketVolatileInfo mvInfo);
		public event CheckChangedDel CheckChanged;

		

		private void initEvent()
		{
			ceNormal.CheckedChanged += new System.EventHandler(ceNormal_CheckedChanged);
			ceVolatile.CheckedChanged += new System.EventHandler(ceVolatile_CheckedChanged);
			ceHighVolatile.CheckedChanged += new System.EventHandler(ceHighVolatile_CheckedChanged);
		}

		/// <summary>
		/// CheckedChanged fires on uncheck too, so one switch can raise two events.
		/// </summary>
		private void ceHighVolatile_CheckedChanged(object sender, System.EventArgs e)
		{
			currentMV.Name = ceHighVolatile.Tag as string;
			currentMV.Description = ceHighVolatile.Text;
			BroadCastChecked();
		}

		private void ceVolatile_CheckedChanged(object sender, System.EventArgs e)
		{
			currentMV.Name = ceVolatile.Tag as string;
			currentMV.Description = ceVolatile.Text;
			BroadCastChecked();
		}

		private void ceNormal_CheckedChanged(object sender, System.EventArgs e)
		{
			currentMV.Name = ceNormal.Tag as string;
			currentMV.Description = ceNormal.Text;
			BroadCastChecked();
		}

		/// <summary>
		/// Listeners get the shared currentMV instance, which later clicks mutate.
		/// </summary>
		private void BroadCastChecked()
		{
			if(CheckChanged != null && currentMV != null)
			{
				CheckChanged(currentMV);
			}
		}
	}
}
