/*
 * Holds a point-sign choice for a property grid: the visible strPointSign string selects the
 * hidden SignForm enum. The setter looks the name up in ListDataPointSign.strPointSignName and, on
 * a match at position i, stores the name and casts i to PointSign, so the list order must follow
 * the enum.
 */
#region using
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
#endregion
namespace renvofen.micaps3
{
    [TypeConverter(typeof(MyPropertyConverter))]
    public class PointSignProperty
    {
        protected PointSign signform;
        private String strpointsignselect;
        public PointSignProperty()
        {
        }

        [Browsable(false)]
        public PointSign SignForm
        {
            get
            {
                return signform;
            }
        }

        [TypeConverter(typeof(strPointSignConverter))]
        [Category("SignProperty")]
        [Browsable(true)]
        [Description("符号属性")]
        public String strPointSign
        {
            get { return strpointsignselect; }
            set
            {
                // A null list or an unknown name changes nothing. Until a valid name is set,
                // SignForm keeps the enum's zero value and the name stays null.
                if (ListDataPointSign.strPointSignName == null)
                    return;
                bool isExist = false;
                Int32 i = 0;
                for (; i < ListDataPointSign.strPointSignName.Length; i++)
                {
                    if (value == ListDataPointSign.strPointSignName[i])
                    {
                        isExist = true;
                        break;
                    }
                }
                if (isExist == true)
                {
                    strpointsignselect = value;
                    signform = (PointSign)i;
                }
            }
        }
    }
}
