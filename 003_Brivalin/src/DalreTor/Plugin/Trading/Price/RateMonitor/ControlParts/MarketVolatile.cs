/*
 * Lets the user pick one of three market volatility levels and reports the choice through
 * CheckChanged. The three CheckEdits share radio group 0, so checking one unchecks the others.
 * Each CheckedChanged handler ignores the uncheck, copies the box's Tag into currentMV.Name and
 * its Text into Description, then raises CheckChanged. currentMV is one shared object that the
 * handlers change in place, so the instance returned by SelectValue and passed to subscribers
 * changes with later selections.
 */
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
			// Normal is checked before initEvent attaches the handlers, so construction raises no
			// CheckChanged, and currentMV is filled by hand here instead.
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
				// Re-checking fires the matching box's handler, which overwrites value's
				// Name/Description and raises CheckChanged. A null value throws;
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
		/// <summary>
		/// Subscribers receive currentMV itself, not a copy.
		/// </summary>
		public event CheckChangedDel CheckChanged;

		

		private void initEvent()
		{
			ceNormal.CheckedChanged += new System.EventHandler(ceNormal_CheckedChanged);
			ceVolatile.CheckedChanged += new System.EventHandler(ceVolatile_CheckedChanged);
			ceHighVolatile.CheckedChanged += new System.EventHandler(ceHighVolatile_CheckedChanged);
		}

		/// <summary>
		/// CheckedChanged fires on uncheck too; only the newly checked box updates and broadcasts.
		/// </summary>
		private void ceHighVolatile_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!ceHighVolatile.Checked) return;
			currentMV.Name = ceHighVolatile.Tag as string;
			currentMV.Description = ceHighVolatile.Text;
			BroadCastChecked();
		}

		private void ceVolatile_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!ceVolatile.Checked) return;
			currentMV.Name = ceVolatile.Tag as string;
			currentMV.Description = ceVolatile.Text;
			BroadCastChecked();
		}

		private void ceNormal_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!ceNormal.Checked) return;
			currentMV.Name = ceNormal.Tag as string;
			currentMV.Description = ceNormal.Text;
			BroadCastChecked();
		}

		private void BroadCastChecked()
		{
			if(CheckChanged != null && currentMV != null)
			{
				CheckChanged(currentMV);
			}
		}
	}
}
