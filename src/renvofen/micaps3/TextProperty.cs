/*
 * Holds text-label settings for a property grid: the string, colour, font, angle and two flags,
 * pTxtLock and pTxyModify, each stored as given with no checks. The constructor picks a default
 * 30-point bold font and a description string from the global language setting.
 */
#region using
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
#endregion

namespace renvofen.micaps3
{
    [TypeConverter(typeof(MyPropertyConverter))]
    public class TextProperty
    {
        protected bool IsChangeText;
        /// <summary>
        /// Starts empty rather than null, so pText returns a usable string before anything is
        /// assigned.
        /// </summary>
        protected string text = "";
        protected Color color = Color.Red;
        protected int angle;
        protected Font font;
        protected string description;
        private bool byScr;

        public TextProperty()
        {
            // Only the exact value "中文" selects the 黑体 font and the Chinese description. Any other
            // value, including null, falls back to Arial and an English description.
            if (GlobalRes.language == "中文")
            {
                font = new Font("黑体", 30, FontStyle.Bold);
                description = "字符串生成和属性修改";
            }
            else
            {
                font = new Font("Arial", 30, FontStyle.Bold);
                description = "CreateCharacter_and_ModifyProperty";
            }
        }

        [PropertyOrder(0)]
        [Category("TextProp")]
        [Description("字符属性")]
        public string pText
        {
            get { return text; }
            set { text = value; }
        }

        [Description("字符属性")]
        [Category("TextProp")]
        [PropertyOrder(1)]
        public Color pTxtColor
        {
            get { return color; }
            set { color = value; }
        }

        [Description("字符属性")]
        [Category("TextProp")]
        [PropertyOrder(2)]
        public Font pTxtFont
        {
            get { return font; }
            set { font = value; }
        }

        [Description("字符属性")]
        [Category("TextProp")]
        [PropertyOrder(3)]
        public int pTxtAngle
        {
            get { return angle; }
            set { angle = value; }
        }

        [Description("字符属性")]
        [Category("TextProp")]
        [PropertyOrder(4)]
        public bool pTxtLock
        {
            get { return byScr; }
            set
            {
                byScr = value;
            }
        }

        [Category("TextProp")]
        [PropertyOrder(5)]
        [Description("字符属性")]
        public bool pTxyModify
        {
            get { return IsChangeText; }
            set
            {
                IsChangeText = value;
            }
        }
    }
}
