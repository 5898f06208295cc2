/*
 * Holds area-fill settings for a property grid, ordered by PropertyOrder: fill style, pattern,
 * hatch, colours, transparency, gradient angle and a frame flag. Two string properties pick enum
 * values by name. Each setter finds the name's position in its ListData list and casts that
 * position to FillAreaStyle or QXFillType, so each list must follow its enum's order. Picking a
 * pattern through strQXFillType also resets the fill style to the fifth style name, which runs
 * back through the strFillAreaStyle setter. The other properties store values as given, except
 * forecolorTransparence, which is clamped.
 */
#region using
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
#endregion

namespace renvofen.micaps3
{
    [TypeConverter(typeof(MyPropertyConverter))]
    public class FillAreaProperty
    {
        /// <summary>
        /// The style starts as weatherFillArea while its name field starts null, so the grid shows
        /// no style name until strFillAreaStyle is set.
        /// </summary>
        protected FillAreaStyle filltype = FillAreaStyle.weatherFillArea;
        protected QXFillType qxfillpattern;
        private String strqxfilltypeselect;
        private String strfillareastyleselect;
        protected HatchStyle hstyle = HatchStyle.WideUpwardDiagonal;
        /// <summary>
        /// Starts at 150, the same value as the alpha of the default forecolor, but nothing in this
        /// class keeps the two in step.
        /// </summary>
        protected int transparence = 150;
        protected Color linecolor = Color.Blue;
        protected Color forecolor = Color.FromArgb(150, 2, 23, 250);
        protected Color backcolor = Color.FromArgb(180, 255, 255, 255);
        protected float angle = 1.0f;
        protected bool IsDrawFrame;
        protected String strsept;
        public FillAreaProperty()
        { }

        [Browsable(false)]
        public FillAreaStyle FillType
        {
            get
            {
                return filltype;
            }
        }

        [TypeConverter(typeof(strFillAreaStyleConverter))]
        [Category("FillAreaSetting")]
        [Description("填充区域属性")]
        [PropertyOrder(0)]
        [Browsable(true)]
        public String strFillAreaStyle
        {
            get { return strfillareastyleselect; }
            set
            {
                if (ListDataFillAreaStyle.strFillAreaStyleName == null)
                    return;
                bool isExist = false;
                Int32 i = 0;
                for (; i < ListDataFillAreaStyle.strFillAreaStyleName.Length; i++)
                {
                    if (value == ListDataFillAreaStyle.strFillAreaStyleName[i])
                    {
                        isExist = true;
                        break;
                    }
                }
                // An unknown name or a null list changes nothing. The loop index stops at the
                // match, so the third name gives (FillAreaStyle)2.
                if (isExist == true)
                {
                    strfillareastyleselect = value;
                    filltype = (FillAreaStyle)i;
                }
            }
        }

        [Browsable(false)]
        public QXFillType pFillpattern
        {
            get
            {
                return qxfillpattern;
            }
        }

        [PropertyOrder(1)]
        [Browsable(true)]
        [Category("FillAreaSetting")]
        [Description("填充区域属性")]
        [TypeConverter(typeof(strQXFillTypeConverter))]
        public String strQXFillType
        {
            get { return strqxfilltypeselect; }
            set
            {
                if (ListDataQXFillType.strQXFillTypeName == null)
                    return;
                bool isExist = false;
                Int32 i = 0;
                for (; i < ListDataQXFillType.strQXFillTypeName.Length; i++)
                {
                    if (value == ListDataQXFillType.strQXFillTypeName[i])
                    {
                        isExist = true;
                        break;
                    }
                }
                if (isExist == true)
                {
                    strqxfilltypeselect = value;
                    qxfillpattern = (QXFillType)i;
                    // Assigning through the property rather than the field makes its setter look
                    // the name up and set filltype to (FillAreaStyle)4. The style list therefore
                    // needs at least five names, and a null style list throws here, because the
                    // index is read before the setter's null check runs.
                    strFillAreaStyle = ListDataFillAreaStyle.strFillAreaStyleName[4];
                }
            }
        }

        [PropertyOrder(2)]
        [Category("FillAreaSetting")]
        [Description("填充区域属性")]
        public HatchStyle HatchPattern
        {
            get
            {
                return hstyle;
            }
            set
            {
                hstyle = value;
            }
        }

        [PropertyOrder(3)]
        [Category("FillAreaSetting")]
        [Description("填充区域属性")]
        public Color LineAreaColor
        {
            get { return linecolor; }
            set { linecolor = value; }
        }

        [PropertyOrder(4)]
        [Category("FillAreaSetting")]
        [Description("填充区域属性")]
        public int forecolorTransparence
        {
            get { return transparence; }
            set
            {
                // Stores the value first and then overrides out-of-range input, so 300 becomes
                // 255, -5 becomes 0 and 120 stays 120.
                transparence = value;
                if (value > 255)
                {
                    transparence = 255;
                }
                if (value < 0)
                {
                    transparence = 0;
                }
            }
        }

        [Category("FillAreaSetting")]
        [Description("填充区域属性")]
        [PropertyOrder(5)]
        public Color Forecolor
        {
            get { return forecolor; }
            set { forecolor = value; }
        }

        [PropertyOrder(6)]
        [Category("FillAreaSetting")]
        [Description("填充区域属性")]
        public Color Backcolor
        {
            get { return backcolor; }
            set { backcolor = value; }
        }

        [PropertyOrder(7)]
        [Category("FillAreaSetting")]
        [Description("填充区域属性")]
        public float ColorGradualAngle
        {
            get { return angle; }
            set { angle = value; }
        }

        [PropertyOrder(8)]
        [Category("FillAreaSetting")]
        [Description("填充区域属性")]
        public bool isDrawFrame
        {
            get { return IsDrawFrame; }
            set
            {
                IsDrawFrame = value;
            }
        }
    }
}
