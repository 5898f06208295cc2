/*
 * Holds arrowhead settings edited through a property grid: a colour and an arrow type picked by
 * display name. The visible strArrowType string drives the hidden pArrowType enum. Its setter
 * searches ListDataArrowType.strArrowTypeName and, on a match at position i, stores the name and
 * casts i to ArrowType, so that list must be in the same order as the enum.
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
    public class ArrowheadProperty
    {
        protected ArrowType type;
        protected Color color;
        private String strarrowtypeselect;
        public ArrowheadProperty()
        { }

        [Browsable(false)]
        public ArrowType pArrowType
        {
            get
            {
                return type;
            }
        }

        [TypeConverter(typeof(strArrowTypeConverter))]
        [Category("pLineProperty")]
        [Browsable(true)]
        [Description("箭头属性")]
        public String strArrowType
        {
            get { return strarrowtypeselect; }
            set
            {
                // A null name list or a value not in it leaves both the name and the enum
                // unchanged, so an unknown name keeps the previous selection.
                if (ListDataArrowType.strArrowTypeName == null)
                    return;
                bool isExist = false;
                Int32 i = 0;
                for (; i < ListDataArrowType.strArrowTypeName.Length; i++)
                {
                    if (value == ListDataArrowType.strArrowTypeName[i])
                    {
                        isExist = true;
                        break;
                    }
                }
                if (isExist == true)
                {
                    strarrowtypeselect = value;
                    type = (ArrowType)i;
                }
            }
        }

        [Category("pLineProperty")]
        [Description("箭头属性")]
        public Color pArrowColor
        {
            get { return color; }
            set { color = value; }
        }
    }
}
