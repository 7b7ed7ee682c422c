/*
 * Holds the layout, text, skin colours and high/low-point state of one rate-quote button, as plain
 * data for whatever draws it. Every assignment to Text first moves the previous text into OldText.
 * PointChangeType compares the two numerically to report a rise or fall. Setting PointType decides
 * IsPoint, and IsPoint gates both that comparison and the Point1/Point2 split of the text.
 * SkinName selects fixed foreground and border colours, while the static up/down colours are
 * shared by every instance.
 */
using System.Drawing;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.Models
{
    /// <summary>
    /// 汇率报价按钮结构
    /// </summary>
    public class ButtonParas
    {
        /// <summary>
        /// Width and Height start at 0, so Rectangle is empty until both are set.
        /// </summary>
        private int width = 0;

        private int height = 0;
        /// <summary>
        /// Kept as a field rather than behind an auto-property, so X and Y can change one
        /// coordinate of this Point struct in place.
        /// </summary>
        private Point location;

        /// <summary>
        /// Built again on each read from the current Width and Height; nothing is cached.
        /// </summary>
        private Size ButtonSize
        {
            get
            {
                return new Size(this.Width, this.Height);
            }
        }

        // ButtonStyle
        private ButtonStyle buttonStyle = ButtonStyle.ButtonNormal;
        /// <summary>
        /// Filled only by the Text setter (or set directly through OldText), and used as the
        /// "before" value for PointChangeType.
        /// </summary>
        private string oldText = "";
        private string text = "";

        private Color backColor = Color.Transparent;
        private Color inactiveColor = SystemColors.InactiveBorder;

        private bool isPair = false;
        private bool isPoint = false;
        private bool isLabel = false;

        /// <summary>
        /// Null means "not yet created": the Font getter builds and caches a font on first read.
        /// </summary>
        private Font font = null;

        private PointType pointType = PointType.None;
        /// <summary>
        /// Cache for PointChangeType, which leaves it unchanged in several cases, so a previous Up
        /// or Down can be returned again.
        /// </summary>
        private PriceChangeType pointChangeType = PriceChangeType.None;

        private ButtonType buttonType = ButtonType.None;

        private MemoryType memoryType = MemoryType.Normal;

        private SkinNameType skinName = SkinNameType.Normal;

        /// <summary>
        /// Static and writable, so a change here affects every button instance at once.
        /// </summary>
        public static Color PointUpColor = Color.Red;
        public static Color PointDownColor = Color.Green;

        public int X
        {
            get
            {
                return this.location.X;
            }
            set
            {
                // Writes to the field's own X; writing through the Location property would change
                // only a returned copy of the struct.
                this.location.X = value;
            }
        }

        public int Y
        {
            get
            {
                return this.location.Y;
            }
            set
            {
                this.location.Y = value;
            }
        }
        public int Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }
        public int Height
        {
            get
            {
                return height;
            }
            set
            {
                height = value;
            }
        }

        public Point Location
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
            }
        }

        /// <summary>
        /// Combines Location with Width and Height, e.g. location (10,20) with size 80x30 gives a
        /// rectangle ending at (90,50).
        /// </summary>
        public Rectangle Rectangle
        {
            get
            {
                return new Rectangle(Location, ButtonSize);
            }
        }
        /// <summary>
        /// 按钮样式
        /// </summary>
        public ButtonStyle ButtonStyle
        {
            get
            {
                return buttonStyle;
            }
            set
            {
                buttonStyle = value;
            }
        }
        /// <summary>
        /// 按钮内显示的文本
        /// </summary>
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                // The old value moves even when the new one is the same, so setting one price
                // twice makes OldText equal Text.
                OldText = text;
                text = value;
            }
        }
        public string OldText
        {
            get
            {
                return oldText;
            }
            set
            {
                oldText = value;
            }
        }

        public Color ForeColor
        {
            get
            {
                // Only the Dark skin changes the colour; every other skin value falls back to the
                // light-skin colour below.
                if (skinName == SkinNameType.Dark)
                {
                    return Color.White;
                }
                return Color.Black;
            }
        }
        public Color OuterBorderColor
        {
            get
            {
                if (skinName == SkinNameType.Dark)
                {
                    return Color.Gray;
                }
                return SystemColors.ButtonShadow;
            }
        }
        public Color InnerBorderColor
        {
            get
            {
                if (skinName == SkinNameType.Dark)
                {
                    return Color.Gray;
                }
                // Both branches give Gray, so this colour does not depend on the skin.
                return Color.Gray;
            }
        }
        public Color DashedLineColor
        {
            get
            {
                if (skinName == SkinNameType.Dark)
                {
                    return Color.White;
                }
                return Color.Gray;
            }
        }
        public Color InactiveColor
        {
            get
            {
                return inactiveColor;
            }
            set
            {
                inactiveColor = value;
            }
        }
        /// <summary>
        /// 按钮背景颜色
        /// </summary>
        public Color BackColor
        {
            get
            {
                return backColor;
            }
            set
            {
                backColor = value;
            }
        }
        /// <summary>
        /// 按钮是否是价差按钮
        /// </summary>
        public bool IsPair
        {
            get
            {
                return isPair;
            }
            set
            {
                isPair = value;
            }
        }
        /// <summary>
        /// 按钮是否是高低点按钮
        /// </summary>
        public bool IsPoint
        {
            // Read-only here; it changes only as a side effect of setting PointType.
            get
            {
                return isPoint;
            }
        }
        /// <summary>
        /// 返回文本的字体
        /// </summary>
        public Font Font
        {
            get
            {
                // The font is chosen once, from IsLabel at the first read; changing IsLabel
                // afterwards has no effect unless Font is set back to null.
                if (font == null)
                {
                    if (isLabel)
                    {
                        font = new Font("微软雅黑", 10.0f, FontStyle.Bold);
                    }
                    else
                    {
                        font = new Font("微软雅黑", 10.0f);
                    }
                }
                return font;
            }
            set
            {
                font = value;
            }
        }
        /// <summary>
        /// 按钮是否是Label按钮
        /// </summary>
        public bool IsLabel
        {
            get
            {
                return isLabel;
            }
            set
            {
                isLabel = value;
            }
        }
        /// <summary>
        /// 高低点类别 0:无, 1:低, 2:高
        /// </summary>
        public PointType PointType
        {
            get
            {
                return pointType;
            }
            set
            {
                pointType = value;
                // Values other than None, Bid and Ask leave isPoint as it was.
                switch (value)
                {
                    case PointType.None:
                        isPoint = false; break;
                    case PointType.Bid:
                    case PointType.Ask:
                        isPoint = true; break;
                }
            }
        }
        /// <summary>
        /// 如果IsPoint==true, 返回文本除最后一位外的部分，否则返回空
        /// </summary>
        public string Point1
        {
            get
            {
                string point1 = "";
                // Example: text "1.2345" gives "1.234", and a one-character text such as "7" is
                // returned whole.
                if (IsPoint && !string.IsNullOrEmpty(text))
                {
                    if (text.Length > 1)
                    {
                        point1 = text.Substring(0, text.Length - 1);
                    }
                    else
                    {
                        point1 = text;
                    }
                }
                return point1;
            }
        }
        /// <summary>
        /// 如果IsPoint==true, 返回文本的最后一位，否则返回空
        /// </summary>
        public string Point2
        {
            get
            {
                string point2 = "";
                // Example: text "1.2345" gives "5"; a one-character text gives "0", while Point1
                // holds that character.
                if (IsPoint && !string.IsNullOrEmpty(text))
                {
                    if (text.Length > 1)
                    {
                        point2 = text.Substring(text.Length - 1);
                    }
                    else
                    {
                        point2 = "0";
                    }
                }
                return point2;
            }
        }
        public PriceChangeType PointChangeType
        {
            get
            {
                // When IsPoint is false or Text is empty, the cached value from an earlier read is
                // returned unchanged.
                if (IsPoint)
                {
                    if (!string.IsNullOrEmpty(Text))
                    {
                        // No previous text, such as after the first price, means no direction.
                        if (string.IsNullOrEmpty(oldText))
                        {
                            pointChangeType = PriceChangeType.None;
                        }
                        else
                        {
                            decimal a = 0; decimal b = 0;
                            // Parsing uses the current culture; e.g. old "1.2340", new "1.2345"
                            // gives Up.
                            if (decimal.TryParse(Text, out a) && decimal.TryParse(OldText, out b))
                            {
                                if (a > b)
                                {
                                    // Equal values match neither branch, so the previous direction
                                    // is kept rather than reset to None.
                                    pointChangeType = PriceChangeType.Up;
                                }
                                else if (a < b)
                                {
                                    pointChangeType = PriceChangeType.Down;
                                }
                            }
                            else
                            {
                                // Either text not being a number clears the direction.
                                pointChangeType = PriceChangeType.None;
                            }
                        }

                    }
                }
                return pointChangeType;
            }
        }
        /// <summary>
        /// 按钮类型
        /// </summary>
        public ButtonType ButtonType
        {
            get
            {
                return buttonType;
            }
            set
            {
                buttonType = value;
            }
        }
        /// <summary>
        /// M1 - M3 按钮类型
        /// </summary>
        public MemoryType MemoryType
        {
            get
            {
                return memoryType;
            }
            set
            {
                memoryType = value;
            }
        }
        public SkinNameType SkinName
        {
            get
            {
                return skinName;
            }
            set
            {
                skinName = value;
            }
        }

        /// <summary>
        /// Routes through the Text setter, so OldText is also "" from the start.
        /// </summary>
        public ButtonParas()
        {
            Text = "";
        }
        public ButtonParas(string caption)
        {
            Text = caption;
        }
        public ButtonParas(string caption, ButtonType btnType)
        {
            Text = caption;
            ButtonType = btnType;
        }
        public ButtonParas(ButtonType btnType)
        {
            Text = "";
            ButtonType = btnType;
        }
    }

}
