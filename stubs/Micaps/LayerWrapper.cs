// Plain stand-in of the host program's Micaps.AddIn.MainView.Models.MicapsInteractiveLayerWrapper:
// the ILayer the main view holds around an interactive chart.
using System.IO;
using Micaps.Base;
using Micaps.Core;

namespace Micaps.AddIn.MainView.Models
{
    public class MicapsInteractiveLayerWrapper : ILayer
    {
        private readonly C_ChartBase chart;

        public string LoadStatus;

        public MicapsInteractiveLayerWrapper(C_ChartBase chart)
        {
            this.chart = chart;
        }

        public C_ChartBase Chart
        {
            get { return chart; }
        }

        public bool CanAniate { get; set; }
        public string ToolBoxID { get; set; }
        public string LayerName { get; set; }

        // The chart reads its file by name; the stream is the host's and is closed by its OpenedFile.
        public void Load(OpenedFile file, Stream stream)
        {
            LoadStatus = chart.ReadFile(file.FileName);
        }
    }
}
