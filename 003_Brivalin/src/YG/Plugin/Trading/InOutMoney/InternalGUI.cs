/*
 * Embeds a borderless Internalform that fills this plugin control when the control loads, handing
 * it this control's two service properties.
 */
using Brivalin.Common.Data;
using System;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.Trading.InOutMoney
{
    public partial class InternalGUI : Brivalin.Plugin.Imp.IPluginDevImpl
    {
        /// <summary>
        /// Set both properties before Load fires, because they are passed to the child form only
        /// then.
        /// </summary>
        public IInOutBLLService IInOutBLLService { get; set; }
        public IAdbChoices iAdbChoices { get; set; }
        public InternalGUI()
        {
            InitializeComponent();
            this.Load += new System.EventHandler(this.InternalGUI_Load);
        }
       
        private void InternalGUI_Load(object sender, EventArgs e)
        {
            Internalform c = new Internalform();
            c.IInOutBLLService = this.IInOutBLLService;
            c.iAdbChoices = iAdbChoices;
            c.Dock = DockStyle.Fill; //把子窗体设置为控件充满窗体
            // A Form must stop being top-level before it can be added to another control's
            // Controls collection.
            c.TopLevel = false; //设置为非顶级窗体
            c.Parent = this;
            c.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

            this.Controls.Add(c);
            c.Show();
        }
    }
}
