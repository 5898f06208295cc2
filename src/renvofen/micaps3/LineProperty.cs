/*
 * Defines the line settings shown in a property grid and the editor that previews them.
 * LineProperty holds a colour, a width and a line type chosen by name. Its strLineType setter
 * finds the name's position in ListDataLineType.strLineTypeName and casts it to E_LineType.
 * LinePropertySM holds only colour and width, with a red default instead of brown. LineEditor
 * paints a bitmap sample of the chosen line type beside the name in the grid.
 */
#region using
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
#endregion
namespace renvofen.micaps3
{
    [TypeConverter(typeof(MyPropertyConverter))]
    public class LineProperty
    {
        [Description("线色")]
        [Category("pLineProperty")]
        public Color pLineColor
        {
            get { return linecolor; }
            set { linecolor = value; }
        }

        [TypeConverter(typeof(levelKindConverter))]
        [Category("pLineProperty")]
        [Browsable(true)]
        [Description("线宽")]
        public int pLineWidth
        {
            get { return linewidth; }
            set
            {
                // Values outside 1 to 60 are ignored rather than clamped, so 0 or 61 keep the
                // previous width while 60 is accepted.
                if (value <= 0 || value > 60)
                    return;
                linewidth = value;
            }
        }

        [Editor(typeof(LineEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(strLineTypeConverter))]
        [Category("pLineProperty")]
        [Browsable(true)]
        [Description("线型")]
        public String strLineType
        {
            get { return strlinetypeselect; }
            set
            {
                if (ListDataLineType.strLineTypeName == null)
                    return;
                bool isExist = false;
                Int32 i = 0;
                for (; i < ListDataLineType.strLineTypeName.Length; i++)
                {
                    if (value == ListDataLineType.strLineTypeName[i])
                    {
                        isExist = true;
                        break;
                    }
                }
                // A name missing from the list, or a null list, leaves both the name and pLineType
                // unchanged.
                if (isExist == true)
                {
                    strlinetypeselect = value;
                    linetype = (E_LineType)i;
                }
            }
        }

        [Browsable(false)]
        public E_LineType pLineType
        {
            get
            {
                return linetype;
            }
        }
        protected E_LineType linetype;
        private String strlinetypeselect;
        protected int linewidth = 3;
        protected Color linecolor = Color.Brown;
    }
    [TypeConverter(typeof(MyPropertyConverter))]
    public class LinePropertySM
    {
        [Description("线色")]
        [Category("pLineProperty")]
        public Color pLineColor
        {
            get { return linecolor; }
            set { linecolor = value; }
        }

        [TypeConverter(typeof(levelKindConverter))]
        [Category("pLineProperty")]
        [Browsable(true)]
        [Description("线宽")]
        public int pLineWidth
        {
            get { return linewidth; }
            set
            {
                // Follows the same 1 to 60 rule as LineProperty: a rejected value keeps the
                // current width, which starts at 3.
                if (value <= 0 || value > 60)
                    return;
                linewidth = value;
            }
        }
        protected int linewidth = 3;
        protected Color linecolor = Color.Red;
    }

    internal class LineEditor : UITypeEditor
    {
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Matches the edited name against the first five line type names and draws the bitmap at
        /// the same position in strFilename, so the second name draws sDash.bmp. The name list must
        /// hold at least five entries, and a name with no match draws nothing.
        /// </summary>
        public override void PaintValue(PaintValueEventArgs e)
        {
            string filename = null;
            String[] strFilename = {"sSolid.bmp", "sDash.bmp", "sDashDot.bmp", 
                                       "sDashDotDot.bmp","sDot.bmp"};

            string curName = (string)e.Value;
            string filepath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase
              +"AddIns\\diamond14\\images\\";

            for (int i = 0; i < 5; i++)
            {
                if (curName == ListDataLineType.strLineTypeName[i])
                {
                    filename = filepath + strFilename[i];
                    break;
                }
            }

            if (filename == null)
                return;

            // The file is loaded on every paint and disposed right after drawing, so the bitmap is
            // not kept open between paints.
            Bitmap filebm;
            filebm = new Bitmap(filename);
            e.Graphics.DrawImage(filebm, e.Bounds);
            filebm.Dispose();
        }
    }

}
