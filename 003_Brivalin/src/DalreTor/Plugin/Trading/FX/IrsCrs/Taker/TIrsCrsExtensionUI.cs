/*
 * Supplies a taker-side panel for inquiry orders that reports the fixed security type
 * "IRSExtension" through the ITakerPanel contract. A host can subscribe to its Accept, Reject,
 * Submit, Withdraw, Close, Exercised and Expiry events, push order lifecycle notifications through
 * the On… methods, and set layout and selection state through plain properties. The constructor
 * runs InitializeComponent, which creates the components container. Dispose later releases that
 * container before handing off to the base class.
 */
using Brivalin.Plugin.Imp;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using System;
using System.ComponentModel;

namespace Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs.Taker
{
    /// <summary>
    /// Setting base.AutoScaleMode in InitializeComponent means the IPluginDevImpl base is a Windows
    /// Forms container control, so font-based scaling applies to this panel.
    /// </summary>
    public class TIrsCrsExtensionUI : IPluginDevImpl, ITakerPanel
    {
        /// <summary>
        /// Stays null until InitializeComponent assigns a new Container, which is why Dispose
        /// checks for null before releasing it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// IRS业务服务接口
        /// </summary>
        public IIrsCrsBLLService IrsCrsBLLService { get; set; }

        public TIrsCrsExtensionUI()
        {
            // Must run before anything uses components, because it creates the container that
            // Dispose releases.
            InitializeComponent();
        }

        /// <summary>
        /// Starts as true, so a new panel is selectable until a caller sets CanSelected to false.
        /// </summary>
        private bool canSelected = true;
        /// <summary>
        /// Returns the same constant for every instance, whatever InquiryOrder or Pair holds.
        /// </summary>
        public string SecurityType
        {
            get
            {
                return "IRSExtension";
            }
        }

        /// <summary>
        /// 接价
        /// </summary>
        public event InquiryTakerPannelEventHandler Accept;

        /// <summary>
        /// 拒价
        /// </summary>
        public event InquiryTakerPannelEventHandler Reject;

        /// <summary>
        /// 出价失败之后由报价
        /// </summary>
        public event InquiryTakerPannelEventHandler Submit;

        /// <summary>
        /// 撤回
        /// </summary>
        public event InquiryTakerPannelEventHandler Withdraw;

        /// <summary>
        /// 报价关闭
        /// </summary>
        public event InquiryTakerPannelEventHandler Close;

        /// <summary>
        /// 执行
        /// </summary>
        public event InquiryTakerPannelEventHandler Exercised;

        /// <summary>
        /// 有效期
        /// </summary>
        public event InquiryTakerPannelEventHandler Expiry;

        public void OnExercised(IInquiryOrder inquiryOrder)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Both arguments are ignored, so a change notification of any changeType, including null,
        /// leaves the panel's state untouched.
        /// </summary>
        public void OnChange(IInquiryOrder inquiryOrder, string changeType)
        {

        }
        public void OnHold(IInquiryOrder inquiryOrder)
        {
            throw new NotImplementedException();
        }

        public void OnWithDraw(IInquiryOrder inquiryOrder)
        {
            throw new NotImplementedException();
        }

        public void OnNewPrice(IInquiryOrder inquiryOrder)
        {
            throw new NotImplementedException();

        }
        /// <summary>
        /// close
        /// </summary>
        /// <param name="inquiryOrder"></param>
        public void OnClose(IInquiryOrder inquiryOrder)
        {
            throw new NotImplementedException();

        }
        public void OnComplete(IInquiryOrder inquiryOrder)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// This is an auto-property with no checks, so null or a replacement order is stored as
        /// given.
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
            get;
            set;
        }

        public bool ValidateValues(bool flag)
        {
            throw new NotImplementedException();
        }

        public void SetEnable(bool flag)
        {
            throw new NotImplementedException();
        }


        public event ChangedStrDel ChangeTitle;

        /// <summary>
        /// These values are only stored and are 0 until set; nothing in this class sizes itself
        /// from them.
        /// </summary>
        public int OrderHeight { get; set; }
        public int OrderWidth { get; set; }
        public string Pair { get; set; }




        /// <summary>
        /// This method has an empty body, so a call returns at once without touching InquiryOrder
        /// or any other state.
        /// </summary>
        public void RefreshPrice()
        {
        }

        public void OnTimeOut(IInquiryOrder inquiryOrder)
        {
            throw new NotImplementedException();
        }

        public void OnNew(IInquiryOrder inquiryOrder)
        {
            throw new NotImplementedException();
        }

        public void OnTips(IInquiryOrder inquiryOrder, string tipsCode)
        {
            throw new NotImplementedException();
        }

        public bool CanSelected
        {
            get
            {
                return this.canSelected;
            }
            // The new value is written straight into the field, and no event is raised when it
            // changes.
            set
            {
                this.canSelected = value;
            }
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose (disposing true) after
            // initialization; base.Dispose runs on every path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
