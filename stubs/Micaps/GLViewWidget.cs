// Plain stand-in of the host program's map view basic.GLViewWidget: a double-buffered control
// that owns a Bitmap of its size with a GLGraphics on it, draws the map's layers into it and
// shows it.
using System.Drawing;
using System.Windows.Forms;

namespace basic
{
    public class GLViewWidget : Control
    {
        private readonly Micaps.Map.MicapsMap map;
        private GLGraphics glGraphics;

        public GLViewWidget(Micaps.Map.MicapsMap map)
        {
            this.map = map;
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                     | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            DoubleBuffered = true;
            if (map != null)
                map.ViewWidget = this;
            UpdateGraphics();
        }

        public Micaps.Map.MicapsMap Map
        {
            get { return map; }
        }

        public GLGraphics GlGraphics
        {
            get { return glGraphics; }
        }

        public GLGraphics GetGraphic()
        {
            return glGraphics;
        }

        public void RefreshPainter()
        {
            if (map != null && map.GraphicsData != null)
                map.GraphicsData.Draw(glGraphics);
            Invalidate();
            Update();
        }

        public override void Refresh()
        {
            RefreshPainter();
        }

        public bool WetherAmIInViewPort(float x, float y)
        {
            Size size = ViewSize();
            return x >= 0 && x <= size.Width && y >= 0 && y <= size.Height;
        }

        protected override Size DefaultSize
        {
            get { return new Size(800, 600); }
        }

        protected override void OnResize(System.EventArgs e)
        {
            if (UpdateGraphics() && map != null)
                map.sizeChanged = true;
            base.OnResize(e);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (glGraphics == null)
                base.OnPaintBackground(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (glGraphics != null)
                e.Graphics.DrawImageUnscaled(glGraphics.Bitmap, 0, 0);
            base.OnPaint(e);
        }

        // Before the control has a window its size is its Size; afterwards its client area.
        private Size ViewSize()
        {
            return IsHandleCreated ? ClientSize : Size;
        }

        // Makes a new bitmap and GLGraphics when the size changed (or there is none yet) and
        // tells the map the view size. Returns true when a new bitmap was made.
        private bool UpdateGraphics()
        {
            Size size = ViewSize();
            int width = System.Math.Max(1, size.Width);
            int height = System.Math.Max(1, size.Height);
            if (map != null)
            {
                map.Width = width;
                map.Height = height;
            }
            GLGraphics previous = glGraphics;
            if (previous != null && previous.Bitmap.Width == width && previous.Bitmap.Height == height)
                return false;
            glGraphics = new GLGraphics(new Bitmap(width, height));
            glGraphics.viewWidget = this;
            glGraphics.Clear(Color.White);
            if (previous != null)
                previous.Release();
            return true;
        }
    }
}
