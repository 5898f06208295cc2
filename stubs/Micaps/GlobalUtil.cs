// Plain stand-in of the host program's Micaps.Util.GlobalUtil: puts the registered resource
// strings into a control's Text and into those of all its child controls.
using System.Windows.Forms;

namespace Micaps.Util
{
    public static class GlobalUtil
    {
        public static void UpdateText(Control c)
        {
            if (c == null)
                return;
            string text = Micaps.Core.StringParser.Parse(c.Text);
            if (text != c.Text)
                c.Text = text;
            foreach (Control child in c.Controls)
                UpdateText(child);
        }
    }
}
