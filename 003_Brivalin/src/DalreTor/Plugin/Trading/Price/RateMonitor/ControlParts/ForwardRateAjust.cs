/*
 * Four arrow labels (top, bottom, left, right) surround a central label. Pressing an arrow
 * switches its image to a pressed index and raises the matching Click_ event, and releasing
 * restores the normal image. Each Count property stores an integer and renders it as text on its
 * arrow. Zero shows as empty. Positive top and left counts get a "-" prefix, positive bottom and
 * right counts get "+". Negative values keep the minus sign from ToString.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts
{
    public partial class ForwardRateAjust : UserControl
    {
        /// <summary>
        /// Holds a step value that callers can set and read.
        /// </summary>
        private int unit = 1;

        private int topCount = 0;

        private int bottomCount = 0;

        private int leftCount = 0;

        private int rightCount = 0;

        public ForwardRateAjust()
        {
            InitializeComponent();
        }

        public int Unit {
            set { unit = value; }
            get { return unit; }

        }


        /// <summary>
        /// Each event is raised on MouseDown with the pressed arrow label as sender, so it fires
        /// once per press, not on release.
        /// </summary>
        public event EventHandler Click_Top;
        public event EventHandler Click_Right;
        public event EventHandler Click_Bottom;
        public event EventHandler Click_Left;

        private void lbcLeft_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed image indexes are the normal ones plus 5: left 2 to 7, top 0 to 5, right 3
            // to 8, bottom 1 to 6.
            lbcLeft.Appearance.ImageIndex = 7;
            if (Click_Left != null)
                Click_Left(sender, e);
        }

        private void lbcLeft_MouseUp(object sender, MouseEventArgs e)
        {
            lbcLeft.Appearance.ImageIndex = 2;
        }

        private void lbcRight_MouseUp(object sender, MouseEventArgs e)
        {
            lbcRight.Appearance.ImageIndex = 3;
        }

        private void lbcRight_MouseDown(object sender, MouseEventArgs e)
        {
            lbcRight.Appearance.ImageIndex = 8;
            if (Click_Right != null)
                Click_Right(sender, e);
        }

        private void lbcBottom_MouseUp(object sender, MouseEventArgs e)
        {
            lbcBottom.Appearance.ImageIndex = 1;
        }

        private void lbcBottom_MouseDown(object sender, MouseEventArgs e)
        {
            lbcBottom.Appearance.ImageIndex = 6;
            if (Click_Bottom != null)
                Click_Bottom(sender, e);
        }

        private void lbcTop_MouseDown(object sender, MouseEventArgs e)
        {
            lbcTop.Appearance.ImageIndex = 5;
            if (Click_Top != null)
                Click_Top(sender, e);
        }

        private void lbcTop_MouseUp(object sender, MouseEventArgs e)
        {
            lbcTop.Appearance.ImageIndex = 0;
        }


        public int TopCount
        {
            set { 
                topCount = value;
                setTop();
            }
            get { return topCount; }
        }

        public int BottomCount
        {
            set { 
                bottomCount = value;
                setBottom();
            }
            get { return bottomCount; }
        }



        /// <summary>
        /// A bottomCount of 3 shows "+3". A count of -2 shows "-2" from ToString, with no prefix
        /// added.
        /// </summary>
        private void setBottom()
        {

            int _count = bottomCount;
            string _value = "";
            if (!_count.Equals(0))
            {
                _value = _count.ToString();
                if (_count > 0)
                    _value = "+" + _value;
            }

            lbcBottom.Text = _value;
        }
 
        /// <summary>
        /// A topCount of 3 shows "-3", and -2 also shows "-2", because only positive values get the
        /// extra "-".
        /// </summary>
        private void setTop()
        {
            int _count = topCount;
            string _value = "";
            if (!_count.Equals(0))
            {
                _value = _count.ToString();
                if (_count > 0)
                    _value = "-" + _value;
            }

            lbcTop.Text = _value;
        }

        public int LeftCount
        {
            set {
                leftCount = value;
                setLeft();
            }
            get { return leftCount; }
        }


        /// <summary>
        /// Same rule as setTop: a positive count gets "-", zero clears the text.
        /// </summary>
        private void setLeft()
        {
            int _count = leftCount;
            string _value = "";
            if (!_count.Equals(0))
            {
                _value = _count.ToString();
                if (_count > 0)
                    _value = "-" + _value;
            }

            lbcLeft.Text = _value;
        }

        /// <summary>
        /// Same rule as setBottom: a positive count gets "+", zero clears the text.
        /// </summary>
        private void setRight()
        {
            int _count = rightCount;
            string _value = "";
            if (!_count.Equals(0))
            {
                _value = _count.ToString();
                if (_count > 0)
                    _value = "+" + _value;
            }

            lbcRight.Text = _value;
        }


        public int RightCount
        {
            set {
                rightCount = value;

                setRight();
            }
            get { return rightCount; }
        }

        /// <summary>
        /// These MouseLeave handlers are subscribed but do nothing, so leaving an arrow while
        /// pressed keeps the pressed image until MouseUp.
        /// </summary>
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




    }
}
