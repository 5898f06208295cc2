/*
 * Decides whether a file is a type-8 diamond file and builds a map layer for it. CanCreateForFile
 * relies on GetDataType, which reads the file's first non-empty line. CreateLayerForFile creates a
 * C_CityfcstI and wraps it in an animatable interactive wrapper. It attaches the active main
 * view's map when there is one, loads the file through the wrapper and names the layer from the
 * layer's description.
 */
using System;
using System.Text;
using Micaps.Base;
using Micaps.AddIn.MainView.Models;
using renvofen.micaps3;
using System.IO;

namespace cityfcstI
{
	internal class CityfstIDataBinDings : ILayerDisplayBinding
	{
		public bool CanCreateForFile(string filename)
		{
			int dataType = GetDataType(filename);
			if (dataType == 8)
			{
				return true;
			}
			return false;
		}
		public ILayer CreateLayerForFile(OpenedFile file)
		{
			C_CityfcstI layer = new C_CityfcstI();

			layer.CreatedDateTime = DateTime.Now;
			MicapsInteractiveLayerWrapper layerWrapper = new MicapsInteractiveLayerWrapper(layer) { CanAniate = true };
			layerWrapper.ToolBoxID = "CityFcstI";
			var currentView = Micaps.Base.Gui.WorkspaceSingleton.Workspace.ActiveViewContent as IRenderView;
			var mapView = currentView as Micaps.AddIn.MainView.IMicapsMainView;

			if (mapView != null)
			{
				layer.Map = mapView.Map;

			}
			layerWrapper.Load(file, file.OpenRead());
			file.CloseIfAllViewsClosed();
			layerWrapper.LayerName = layer.Description();
			return layerWrapper;
		}

		private int GetDataType(string fileName)
		{
			StreamReader sr = new StreamReader(File.OpenRead(fileName), Encoding.Default);
			string lineStr = sr.ReadLine();
			// Leading blank lines are skipped; for a file with nothing but blank lines, the last
			// line read, null for an empty file, is passed on.
			while (!sr.EndOfStream && string.IsNullOrEmpty(lineStr))
			{
				lineStr = sr.ReadLine();
			}
			sr.Dispose();
			sr.Close();
			// Only the first non-empty line decides the type. For example, first items 3,
			// "diamond" and "8" give 8, while a first item of 0 or any other keyword or type gives
			// 9999, so CanCreateForFile declines.
			string[] aStr = renvofen.micaps3.GlobalRes.ToStringArrayLYA(lineStr, " ");
			// aStr[0] is the field count; a header that stops before the type field is not type 8.
			if (aStr.Length > 2 && Convert.ToInt32(aStr[0]) != 0 && aStr[1] == "diamond" && aStr[2] == "8")
			{
				return 8;
			}

			return 9999;
		}
	}
}
