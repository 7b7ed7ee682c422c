/*
 * A composite control with four image labels (left, top, right, bottom) that behave like arrow
 * buttons. Pressing a label swaps its image to a pressed frame and raises the matching public
 * Click_ event, and releasing it restores the idle frame. Four count properties store integers and
 * render them as signed text on the matching label, blank for zero. Enable2 switches all four
 * labels on or off together. The control never changes the counts itself; host code does that
 * through the setters, typically from its Click_ event handlers.
 */
using System;
using System.ComponentModel;                           
using System.Drawing;
using System.Windows.Forms;  
using DevExpress.Utils;

namespace Brivalin.DalreTor.Plugin.Trading.Price.OptRatePanel
{
    public class AjustAllTenors : System.Windows.Forms.UserControl
    {
        private ImageCollection imageCollection2;
        private DevExpress.XtraEditors.LabelControl lbcLeft;
        private DevExpress.XtraEditors.LabelControl lbcTop;
        private DevExpress.XtraEditors.LabelControl lbcRight;
        private DevExpress.XtraEditors.LabelControl lbcBottom;
        /// <summary>
        /// Stored through the Unit property; nothing in this control reads it.
        /// </summary>
        private int unit = 1;
        /// <summary>
        /// The counts start at zero, but the label text is not set from them until a setter runs,
        /// so the first text comes from the resources applied in InitializeComponent.
        /// </summary>
        private int topCount = 0;
        private int bottomCount = 0;
        private int leftCount = 0;
        private int rightCount = 0;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public AjustAllTenors()
        {
            // This must run before any count or Enable2 setter, because those setters write to the
            // labels that are created here.
            InitializeComponent();
        }
        public int Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        #region 滚动条点击事件

        /// <summary>
        /// Top点击事件
        /// </summary>
        public event EventHandler Click_Top;
        /// <summary>
        /// Right点击事件
        /// </summary>
        public event EventHandler Click_Right;
        /// <summary>
        /// Bottom点击事件
        /// </summary>
        public event EventHandler Click_Bottom;
        /// <summary>
        /// Left点击事件
        /// </summary>
        public event EventHandler Click_Left;
        #endregion
        #region 事件
        /// <summary>
        /// 设置滚动条是否可用
        /// </summary>
        public bool Enable2
        {
            // Write-only: there is no getter, so callers cannot read the state back through this
            // property.
            set
            {
                this.lbcBottom.Enabled = value;
                this.lbcLeft.Enabled = value;
                this.lbcTop.Enabled = value;
                this.lbcRight.Enabled = value;
            }
        }

        #endregion
        #region 图片
        /// <summary>
        /// Left
        /// </summary>
        private void lbcLeft_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Index 7 is shown while the label is held; MouseUp restores index 2, the same index
            // InitializeComponent assigns, so each label toggles between a fixed pair (top 0/5,
            // bottom 1/6, left 2/7, right 3/8).
            lbcLeft.Appearance.ImageIndex = 7;
            if (Click_Left != null)
            {
                // The event fires on MouseDown for any mouse button, before release. Subscribers
                // receive the pressed label as sender, not this control.
                Click_Left(sender, e);
            }
        }

        /// <summary>
        /// Left
        /// </summary>
        private void lbcLeft_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            lbcLeft.Appearance.ImageIndex = 2;
        }

        /// <summary>
        /// Right
        /// </summary>
        private void lbcRight_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            lbcRight.Appearance.ImageIndex = 3;
        }

        /// <summary>
        /// Right
        /// </summary>
        private void lbcRight_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            lbcRight.Appearance.ImageIndex = 8;
            if (Click_Right != null)
            {
                Click_Right(sender, e);
            }
        }

        /// <summary>
        /// Bottom
        /// </summary>
        private void lbcBottom_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            lbcBottom.Appearance.ImageIndex = 1;
        }
        public void BottomUp()
        {
            // Lets the host restore the bottom label's idle image without a real mouse event. The
            // handler reads neither argument, so passing nulls is harmless here.
            lbcBottom_MouseUp(null, null);
        }
        /// <summary>
        /// Bottom
        /// </summary>
        private void lbcBottom_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            lbcBottom.Appearance.ImageIndex = 6;
            if (Click_Bottom != null)
            {
                Click_Bottom(sender, e);
            }
        }

        /// <summary>
        /// Top
        /// </summary>
        private void lbcTop_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            lbcTop.Appearance.ImageIndex = 5;
            if (Click_Top != null)
            {
                Click_Top(sender, e);
            }
        }

        /// <summary>
        /// Top
        /// </summary>
        private void lbcTop_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            lbcTop.Appearance.ImageIndex = 0;
        }


        public int TopCount
        {
            get { return topCount; }
            set
            {
                topCount = value;

                // Setting the value refreshes the label text immediately, so assigning the same
                // value again just redraws the same text.
                setTop();
            }
        }

        public int BottomCount
        {
            get { return bottomCount; }
            set
            {
                bottomCount = value;
                setBottom();
            }

        }

        private void setBottom()
        {
            int a = bottomCount;
            string b = "";
            // Zero yields an empty string, which blanks the label rather than showing "0".
            if (!a.Equals(0))
            {
                b = a.ToString();
                if (a > 0)
                {
                    // Bottom and right prefix positive values with "+", for example 3 becomes
                    // "+3". Negative values keep the minus sign produced by ToString, so -3 stays
                    // "-3".
                    b = "+" + b;
                }
            }
            this.lbcBottom.Text = b;
        }

        private void setTop()
        {
            int a = topCount;
            string b = "";
            if (!a.Equals(0))
            {
                b = a.ToString();
                if (a > 0)
                {
                    // Top and left prefix positive values with "-" instead, for example 3 becomes
                    // "-3". Negative values are left as ToString renders them.
                    b = "-" + b;
                }
            }
            this.lbcTop.Text = b;
        }

        public int LeftCount
        {
            get { return leftCount; }
            set
            {
                leftCount = value;
                setLeft();
            }

        }

        private void setLeft()
        {
            int a = leftCount;
            string b = "";
            if (!a.Equals(0))
            {
                b = a.ToString();
                if (a > 0)
                {
                    b = "-" + b;
                }
            }
            this.lbcLeft.Text = b;
        }

        private void setRight()
        {
            int a = rightCount;
            string b = "";
            if (!a.Equals(0))
            {
                b = a.ToString();
                if (a > 0)
                {
                    b = "+" + b;
                }
            }
            this.lbcRight.Text = b;
        }

        public int RightCount
        {
            get { return rightCount; }
            set
            {
                rightCount = value;
                setRight();
            }

        }
        private void lbcRight_MouseLeave(object sender, EventArgs e)
        {
        }

        private void lbcBottom_MouseLeave(object sender, EventArgs e)
        {
        }

        private void lbcLeft_MouseLeave(object sender, EventArgs e)
        {
        }

        private void lbcTop_MouseLeave(object sender, EventArgs e)
        {
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is the container passed to the ImageCollection constructor, so disposing
            // it also releases the image list shared by all four labels.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AjustAllTenors));
            this.imageCollection2 = new DevExpress.Utils.ImageCollection(this.components);
            this.lbcLeft = new DevExpress.XtraEditors.LabelControl();
            this.lbcTop = new DevExpress.XtraEditors.LabelControl();
            this.lbcRight = new DevExpress.XtraEditors.LabelControl();
            this.lbcBottom = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            this.SuspendLayout();
            // 
            // imageCollection2
            // 
            this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));
            // 
            // lbcLeft
            // 
            this.lbcLeft.Appearance.ImageIndex = 2;
            this.lbcLeft.Appearance.ImageList = this.imageCollection2;
            resources.ApplyResources(this.lbcLeft, "lbcLeft");
            this.lbcLeft.Name = "lbcLeft";
            this.lbcLeft.MouseLeave += new System.EventHandler(this.lbcLeft_MouseLeave);
            this.lbcLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbcLeft_MouseDown);
            this.lbcLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbcLeft_MouseUp);
            // 
            // lbcTop
            // 
            this.lbcTop.Appearance.ImageIndex = 0;
            this.lbcTop.Appearance.ImageList = this.imageCollection2;
            resources.ApplyResources(this.lbcTop, "lbcTop");
            this.lbcTop.Name = "lbcTop";
            this.lbcTop.MouseLeave += new System.EventHandler(this.lbcTop_MouseLeave);
            this.lbcTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbcTop_MouseDown);
            this.lbcTop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbcTop_MouseUp);
            // 
            // lbcRight
            // 
            this.lbcRight.Appearance.ImageIndex = 3;
            this.lbcRight.Appearance.ImageList = this.imageCollection2;
            resources.ApplyResources(this.lbcRight, "lbcRight");
            this.lbcRight.Name = "lbcRight";
            this.lbcRight.MouseLeave += new System.EventHandler(this.lbcRight_MouseLeave);
            this.lbcRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbcRight_MouseDown);
            this.lbcRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbcRight_MouseUp);
            // 
            // lbcBottom
            // 
            this.lbcBottom.Appearance.ImageIndex = 1;
            this.lbcBottom.Appearance.ImageList = this.imageCollection2;
            resources.ApplyResources(this.lbcBottom, "lbcBottom");
            this.lbcBottom.Name = "lbcBottom";
            this.lbcBottom.MouseLeave += new System.EventHandler(this.lbcBottom_MouseLeave);
            this.lbcBottom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbcBottom_MouseDown);
            this.lbcBottom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbcBottom_MouseUp);
            // 
            // AjustAllTenors
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbcBottom);
            this.Controls.Add(this.lbcRight);
            this.Controls.Add(this.lbcTop);
            this.Controls.Add(this.lbcLeft);
            this.Name = "AjustAllTenors";
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
