// Plain stand-in of the host program's main map view Micaps.AddIn.MainView: a form with the map
// (basic.GLViewWidget), an editable tool box of tool ids and a property grid of the active layer.
using System;
using System.Drawing;
using System.Windows.Forms;
using Micaps.AddIn.MainView.Models;
using Micaps.Base;
using Micaps.Core;

namespace Micaps.AddIn.MainView
{
    public interface IMicapsMainView
    {
        Micaps.Map.MicapsMap Map { get; }
    }

    public class MainView : Form, IRenderView, IMicapsMainView
    {
        private readonly Micaps.Map.MicapsMap map;
        private readonly basic.GLViewWidget widget;
        private readonly ContextMenuStrip contextMenu;

        public MainView(params string[] toolIds)
        {
            Text = "城市预报";
            Size = new Size(1100, 750);
            StartPosition = FormStartPosition.CenterScreen;

            map = new Micaps.Map.MicapsMap();
            widget = new basic.GLViewWidget(map);
            widget.Dock = DockStyle.Fill;
            widget.MouseDown += delegate (object sender, MouseEventArgs e) { SendMouse(e, 0); };
            widget.MouseUp += OnWidgetMouseUp;
            widget.Resize += delegate { widget.RefreshPainter(); };
            widget.MouseEnter += delegate { widget.Focus(); };
            widget.MouseWheel += OnWidgetMouseWheel;

            PropertyGrid = new PropertyGrid();
            PropertyGrid.Dock = DockStyle.Right;
            PropertyGrid.Width = 300;
            PropertyGrid.PropertyValueChanged += delegate { widget.RefreshPainter(); };

            Panel top = new Panel();
            top.Dock = DockStyle.Top;
            top.Height = 32;
            Label label = new Label();
            label.Text = "工具";
            label.AutoSize = true;
            label.Location = new Point(6, 8);
            ToolBox = new ComboBox();
            ToolBox.DropDownStyle = ComboBoxStyle.DropDown;
            ToolBox.Width = 320;
            ToolBox.Location = new Point(48, 4);
            if (toolIds != null)
            {
                foreach (string id in toolIds)
                    if (id != null)
                        ToolBox.Items.Add(id);
            }
            top.Controls.Add(label);
            top.Controls.Add(ToolBox);

            contextMenu = new ContextMenuStrip();
            contextMenu.Items.Add("刷新", null, delegate { widget.RefreshPainter(); });
            // The host's save command: each layer saves itself ("null" asks for a file name).
            contextMenu.Items.Add("保存", null, delegate
            {
                foreach (C_ChartBase chart in map.GraphicsData.Charts.ToArray())
                    chart.saveFile("null");
            });

            // docking goes from the last added control to the first
            Controls.Add(widget);
            Controls.Add(PropertyGrid);
            Controls.Add(top);
        }

        public Micaps.Map.MicapsMap Map
        {
            get { return map; }
        }

        public ComboBox ToolBox { get; private set; }

        public PropertyGrid PropertyGrid { get; private set; }

        public void AddLayer(ILayer layer)
        {
            if (layer == null)
                return;
            MicapsInteractiveLayerWrapper wrapper = layer as MicapsInteractiveLayerWrapper;
            if (wrapper != null && wrapper.Chart != null)
            {
                C_ChartBase chart = wrapper.Chart;
                map.GraphicsData.Add(chart);
                PropertyGrid.SelectedObject = chart.GetPropertyInstance();
            }
            if (!string.IsNullOrEmpty(layer.LayerName))
                Text = layer.LayerName;
            widget.RefreshPainter();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            widget.RefreshPainter();
        }

        private void OnWidgetMouseUp(object sender, MouseEventArgs e)
        {
            SendMouse(e, 1);
            if (e.Button == MouseButtons.Right && Micaps.Message.Commands.ContextMenuEnabled
                && widget.IsHandleCreated && widget.Visible)
                contextMenu.Show(widget, e.Location);
        }

        // The wheel zooms the map about the point under the mouse.
        private void OnWidgetMouseWheel(object sender, MouseEventArgs e)
        {
            float lon = 0, lat = 0;
            map.RevScrTY(e.X, e.Y, ref lon, ref lat);
            map.PixelsPerDegree *= e.Delta > 0 ? 1.25f : 0.8f;
            map.centerLon = lon - (e.X - map.Width / 2f) / map.PixelsPerDegree;
            map.centerLat = lat + (e.Y - map.Height / 2f) / map.PixelsPerDegree;
            map.sizeChanged = true;
            widget.RefreshPainter();
        }

        // Hands a mouse press or release on the map to every interactive layer.
        private void SendMouse(MouseEventArgs e, int statusId)
        {
            int mouseId;
            if (e.Button == MouseButtons.Left)
                mouseId = 0;
            else if (e.Button == MouseButtons.Right)
                mouseId = 2;
            else
                return;
            int ctrl = (Control.ModifierKeys & Keys.Control) != 0 ? 1 : 0;
            string toolId = ToolBox.Text;
            foreach (object chart in map.GraphicsData.Charts.ToArray())
            {
                MICAPS3.IInteractive interactive = chart as MICAPS3.IInteractive;
                if (interactive != null)
                    interactive.ProcessMouseEvent(mouseId, statusId, ctrl, e.X, e.Y, toolId);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                contextMenu.Dispose();
            base.Dispose(disposing);
        }
    }
}
