using System.Windows.Forms;
using System.ComponentModel;

using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;

namespace Brivalin.YG.Plugin.Trading.FX.Force
{
    partial class ForceSpotHedgeUI
    {
        private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel tblyMFwd;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl lbPairM;
        private DevExpress.XtraEditors.LabelControl lbPairA;
        private DevExpress.XtraEditors.LabelControl lbPairC;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lbSettlType;
        private DevExpress.XtraEditors.LabelControl lbSpotDate;
        private DevExpress.XtraEditors.LabelControl lbValueDate;
		private PriceControl1 priceControl3;
		private PriceControl1 priceControl4;
		private PriceControl1 priceControl1;
		private PriceControl1 priceControl2;
		private MarginControl marginControl2;
		private MarginControl marginControl1;
        private DevExpress.XtraEditors.LabelControl lbBidAllIn;
        private DevExpress.XtraEditors.LabelControl lbAskAllIn;
		private PointControl pointControl1;
		private PointControl pointControl2;
		private PointControl pointControl3;
		private PointControl pointControl4;
		private PointControl pointControl5;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
		private PointControl pointControl7;
		private PointControl pointControl8;
        private DevExpress.XtraEditors.LabelControl lbSettlTypeLast;
        private DevExpress.XtraEditors.LabelControl lbValueDateLast;
        private DevExpress.XtraEditors.LabelControl lbBidAllInLast;
        private DevExpress.XtraEditors.LabelControl lbAskAllInLast;
		private PointControl pointControl10;
		private PointControl pointControl11;
		private PointControl pointControl12;
		private PointControl pointControl9;
		private PointControl pointControl16;
		private PointControl pointControl6;
		private PointControl pointControl17;
		private PointControl pointControl18;
		private PointControl pointControl15;
		private PointControl pointControl14;
		private PointControl pointControl13;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputBox1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
    }
}
